namespace ViewKit.Tests;

/// <summary>
/// Bundle.Main and LocalizationManager.Shared are process-wide: tests that set them run one at a
/// time and put back what they set.
/// </summary>
[CollectionDefinition(Name)]
public class SharedState
{
    public const string Name = "Bundle.Main and LocalizationManager.Shared";
}
