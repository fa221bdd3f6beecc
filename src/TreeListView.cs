/*
 * Rebuild turns each non-null root into a level-0 TreeNode, and setting a node's IsExpanded calls
 * back so its children are inserted directly below it or its descendants removed. Children are
 * found by reflection through the property named by ChildrenPath. Assigning Roots or ChildrenPath
 * rebuilds all rows, so every node starts collapsed again.
 */
namespace ViewKit;

using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

// Shows a tree as a flat list of visible rows; expanding a node inserts its children below it.
public class TreeListView : ListView
{
    // The root of the tree (it can be single or multiple)
    public static readonly DependencyProperty RootsProperty =
        DependencyProperty.Register(nameof(Roots), typeof(System.Collections.IEnumerable),
            typeof(TreeListView), new PropertyMetadata(null, OnRootsChanged));

    public System.Collections.IEnumerable? Roots
    {
        get => (System.Collections.IEnumerable?)GetValue(RootsProperty);
        set => SetValue(RootsProperty, value);
    }

    // Property name of child nodes (default "Children")
    public static readonly DependencyProperty ChildrenPathProperty =
        DependencyProperty.Register(nameof(ChildrenPath), typeof(string),
            typeof(TreeListView), new PropertyMetadata("Children", OnRootsChanged));

    /// <summary>
    /// Shares the OnRootsChanged callback with Roots, so changing the path rebuilds every row.
    /// </summary>
    public string? ChildrenPath
    {
        get => (string?)GetValue(ChildrenPathProperty);
        set => SetValue(ChildrenPathProperty, value);
    }

    // Visible rows (for ObservableCollection)
    private readonly ObservableCollection<TreeNode> rows = new();

    public TreeListView()
    {
        // Show visible rows to ItemsSource.
        ItemsSource = rows;
    }

    public ObservableCollection<TreeNode> Rows => rows;

    // Reconstruct the row from Roots
    public void Rebuild()
    {
        // Clearing discards all nodes, so any expansion state is lost.
        rows.Clear();

        if (Roots == null) { return; }

        // Only roots are added here; later changes inside the Roots collection cause no rebuild,
        // only assigning the property or calling Rebuild does.
        foreach (var root in Roots)
        {
            if (root == null) { continue; }
            rows.Add(new TreeNode(this, root, level: 0, parent: null));
        }
    }

    // Get child nodes
    internal IEnumerable? GetChildren(object? dataItem)
    {
        if (dataItem == null || string.IsNullOrEmpty(ChildrenPath)) { return null; }

        try
        {
            // GetProperty throws when the name is ambiguous, and the getter may throw; both are
            // caught below and count as no children.
            var prop = dataItem.GetType().GetProperty(ChildrenPath!);

            if (prop == null) { return null; }
            return prop.GetValue(dataItem, null) as IEnumerable;
        }
        catch (Exception)
        {
            return null;
        }
    }

    // Rebuild a branch when the node expands/collapses
    internal void OnNodeExpansionChanged(TreeNode node)
    {
        int index = rows.IndexOf(node);

        // A node missing from rows, such as one removed with a collapsed ancestor, is skipped,
        // though its IsExpanded flag keeps the new value.
        if (index < 0) { return; }

        if (node.IsExpanded)
        {
            // Insert child nodes to the next position
            var children = GetChildren(node.Data);

            if (children == null) { return; }

            // For example, a parent at index 3 with two children puts them at 4 and 5, shifting
            // later rows down.
            int insertAt = index + 1;

            foreach (var child in children)
            {
                if (child == null) { continue; }
                rows.Insert(insertAt++, new TreeNode(this, child, node.Level + 1, node));
            }
        }
        else
        {
            // Delete all descendants
            int start = index + 1;
            int removeCount = 0;

            // Descendants are the consecutive rows after the node with a greater level. A node at
            // level 1, index 2, followed by levels 2, 3, 2, 1 gives removeCount 3.
            while (start + removeCount < rows.Count && rows[start + removeCount].Level > node.Level)
            {
                removeCount++;
            }
            for (int i = 0; i < removeCount; i++)
            {
                rows.RemoveAt(start);
            }
        }
    }
    
    private static void OnRootsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        var tree = (TreeListView)sender;
        tree.Rebuild();
    }
}

/// <summary>
/// Wraps a data item with its depth and parent node, and keeps the owning view so that toggling
/// IsExpanded edits that view's rows.
/// </summary>
public sealed class TreeNode : INotifyPropertyChanged
{
    private readonly TreeListView owner;
    private bool isExpanded;

    public TreeNode(TreeListView owner, object data, int level, TreeNode? parent)
    {
        this.owner = owner;
        Data = data;
        Level = level;
        Parent = parent;
    }

    public object Data { get; }

    public int Level { get; }

    public TreeNode? Parent { get; }

    // Whether there are child nodes
    public bool HasChildren
    {
        get
        {
            var children = owner.GetChildren(Data);

            if (children == null) { return false; }

            // Only the first element is requested, so a long sequence is not walked; a sequence
            // holding only nulls still counts as having children, though expanding adds no rows.
            var enumerator = children.GetEnumerator();
            using (enumerator as IDisposable)
            {
                return enumerator.MoveNext();
            }
        }
    }

    public bool IsExpanded
    {
        get => isExpanded;
        set
        {
            // Setting the same value again does nothing, so children are never inserted twice.
            if (isExpanded == value) { return; }

            isExpanded = value;
            owner.OnNodeExpansionChanged(this);
            OnPropertyChanged(nameof(IsExpanded));
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void OnPropertyChanged(string name)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
