/*
 * An ImageButton that shows a help icon, solid when Fill is true and outlined otherwise, and
 * supplies a localized tooltip when none is set. Setup runs from the constructor and again
 * whenever Fill or Small changes.
 */
using System;
using System.Windows;
using BetterDP;

namespace ViewKit
{

    public class HelpButton : ImageButton
    {

        #region Small Dependency Property

        [DP]
        public Boolean Small
        {
            get => this.Get<Boolean>();
            set => this.Set(value);
        }

        #endregion



        #region Fill Dependency Property

        [DP]
        public Boolean Fill
        {
            get => this.Get<Boolean>();
            set => this.Set(value);
        }

        #endregion


        static HelpButton()
        {
            DP.InitializeProperties(typeof(HelpButton));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HelpButton), new FrameworkPropertyMetadata(typeof(HelpButton)));
        }

        public HelpButton() => Setup();

        private void Setup()
        {
            // Assigning TemplateImage passes through ImageButton's property-change handling, which
            // recolors the icon.
            TemplateImage = Fill ? UISymbols.Help_Solid_Template.Icon : UISymbols.Help_Stroke_Template.Icon;
            // The tooltip is only filled in when empty, so a caller's own tooltip survives later
            // calls.
            if (ToolTip == null)
                ToolTip = L10N.Localize("Help(Finder)_Label", null);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Properties are matched by name string, so renaming either one would stop this
            // refresh.
            if (e.Property.Name == "Fill" || e.Property.Name == "Small")
                this.Setup();
        }
    }

}
