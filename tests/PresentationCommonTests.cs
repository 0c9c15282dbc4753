/*
 * Three xUnit checks that need no open window. The first requires rcCommon's four privilege
 * strings to be non-empty and distinct, and the not-connected text to be fixed. The second
 * requires the assembly's WPF resource bundle to hold seven image paths. The third requires
 * InvalidValueBehaviorHelper's attached value to read AllowLeaveEditor both before and after it is
 * set.
 */
using System.Collections;
using System.Linq;
using System.Resources;
using System.Windows;
using DevExpress.Xpf.Editors.Validation;
using Quest.Tuning.SQLSvr.Presentation.Common.Views;
using Xunit;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Tests
{
    /// <summary>
    /// What runs without WPF: the resources that the views read, and the attached InvalidValueBehavior.
    /// </summary>
    public class PresentationCommonTests
    {
        [Fact]
        public void RcCommonGivesThePrivilegeTextsThatTheIconConverterTellsApart()
        {
            var texts = new[] { rcCommon.PowerUser, rcCommon.LimitedUser, rcCommon.SQLAzureUser, rcCommon.Privilege_NotConnected };

            Assert.All(texts, text => Assert.False(string.IsNullOrEmpty(text)));
            // Distinct count equal to length means no two texts match; one duplicate would give 3
            // against 4.
            Assert.Equal(texts.Length, texts.Distinct().Count());
            Assert.Equal("Not Connected", rcCommon.Privilege_NotConnected);
        }

        [Fact]
        public void WpfResourcesHoldTheImagesAtThePathsThatTheCodeNames()
        {
            // WPF's build puts files referenced from XAML into the g.resources bundle under
            // lower-case keys, hence the ToLowerInvariant below. A missing bundle gives a null
            // stream, and the ResourceReader constructor throws.
            var resources = typeof(rcCommon).Assembly.GetManifestResourceStream("Quest.Tuning.SQLSvr.Presentation.Common.g.resources");
            using (var reader = new ResourceReader(resources))
            {
                var keys = reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToList();

                foreach (var path in new[]
                {
                    "Resources/Images/qso_notConnected.png", "Resources/Images/qso_powerUser.png", "Resources/Images/qso_limitedUser.png",
                    "Images/qso_left.png", "Images/qso_right.png", "Images/qso_left_disable.png", "Images/qso_right_disable.png"
                })
                {
                    Assert.Contains(path.ToLowerInvariant(), keys);
                }
            }
        }

        [Fact]
        public void InvalidValueBehaviorIsAllowLeaveEditorUntilAValueIsSet()
        {
            var editor = new DependencyObject();

            // With nothing set, the getter returns the attached property's default.
            Assert.Equal(InvalidValueBehavior.AllowLeaveEditor, InvalidValueBehaviorHelper.GetInvalidValueBehavior(editor));
            InvalidValueBehaviorHelper.SetInvalidValueBehavior(editor, InvalidValueBehavior.AllowLeaveEditor);
            // ReadLocalValue proves the set stored a local value; unset, it would return
            // DependencyProperty.UnsetValue instead.
            Assert.Equal(InvalidValueBehavior.AllowLeaveEditor, editor.ReadLocalValue(InvalidValueBehaviorHelper.InvalidValueBehaviorProperty));
        }
    }
}
