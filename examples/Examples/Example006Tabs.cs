/*
 * Sets the global framing mode and tool material from the two inputs. It then prints every part
 * configuration tab's tag, caption, optional group and two pictures, with the shared pack prefix
 * cut off. On the CNC nailing tab it runs the pointer enter and leave commands, printing the
 * pictures and the property names announced. Last, it runs the add command of a builder-made tab
 * and the add and remove commands of a smart-detail tab. A receiver records what each tab's weak
 * actions deliver.
 */
using Autodesk.Revit.DB.Structure;
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.Revit.FramingExtensions4D;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using SelroNo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;

namespace Examples
{
    /// <summary>
    /// Examples.exe 006 tabs &lt;wall|floor&gt; &lt;wood|steel&gt;: every part configuration tab's tag,
    /// caption and pictures in that framing mode, a picture swap on pointer enter and leave, and
    /// the add commands of a built tab and of a smart-detail tab whose can-add guard says no.
    /// </summary>
    public static class Example006Tabs
    {
        /// <summary>
        /// The part every picture path starts with; Short removes it so the output shows only the
        /// file part.
        /// </summary>
        private const string Pack = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\";

        public static void Run(string[] inputs)
        {
            // Both inputs are required; the usage line is printed and nothing runs when either is
            // missing.
            if (inputs.Length < 2)
            {
                Console.WriteLine("usage: Examples.exe 006 tabs <wall|floor> <wood|steel>");
                return;
            }
            // Only "floor" selects FLOOR; any other word, "wall" included, selects WOOD.
            GLOBAL_STATE.FRAME_HOST_TYPE = inputs[0] == "floor" ? FRAME_HOST_TYPE.FLOOR : FRAME_HOST_TYPE.WOOD;
            // Only "steel" selects the steel material; any other word selects wood.
            GLOBAL_STATE.TOOL_MATERIAL = inputs[1] == "steel" ? StructuralMaterialType.Steel : StructuralMaterialType.Wood;
            Console.WriteLine($"mode {GLOBAL_STATE.FRAME_HOST_TYPE}, steel tool {GLOBAL_STATE.IsSteelTool()}; pictures under {Pack}");

            // Each tab is created after the global mode is set, so constructors that read the mode
            // pick their captions and pictures for it. CncNailingTab is first because the code
            // below takes tabs[0] as the CNC tab.
            var tabs = new MouseMoveChangeImageTabBase[]
            {
                new CncNailingTab(), new ElementIdNameConfigTab(), new ElementNamingConfigTab(),
                new ExteriorSheatingNailingTab("globalCaptionOuterSheating", "", "globalCaptionSheathingCncNailing", ""),
                new InteriorSheatingNailingTab("globalCaptionInnerSheating", "", "noSuchCode", "Interior nailing"),
                new MembraneNailingConfigTab(), new NailersMarkingConfigTabProvider(),
                new ConnectionTabProvider(), new SheatingDimensionsTabProvider(),
                new FreeEndEndTabProvider(), new FreeStartEndInner(), new FreeStartEndOuter(),
                new LInnerCornerInnerTabProvider(), new LInnerCornerOuterTabProvider(), new LOuterCornerOuterTabProvider(), new LOutterCornerInnerTabProvider(),
                new AdditionalOpeningOffsetInnerTabProvider(), new AdditionalOpeningOffsetOutterTabProvider(),
                new DivisionProfileInnerTabProvider(), new DivisionProfileOuterTabProvider(),
                new SheatingLayoutInnerTabProvider(), new SheatingLayoutOuterTabProvider(),
                new SheatingMarkInnerTabProvider(), new SheatingMarkOuterTabProvider(),
                new SplitSettingsTabProvider(),
                new VInnerCornerInnerTab(), new VInnerCornerOuterTab(), new VOuterCornerInnerTab(), new VOuterCornerOuterTab(),
            };
            foreach (var tab in tabs)
            {
                // A tab with no group box name prints nothing extra rather than an empty group.
                string group = tab.GroupBoxDisplayName == null ? "" : $" (group: {tab.GroupBoxDisplayName})";
                Console.WriteLine($"{tab.GetType().Name}: TAG {tab.TAG}, \"{tab.DisplayName}\"{group}");
                // PrintPictures takes a TreeViewTabProviderWithAddRemove, so each tab in the array
                // is one of those.
                PrintPictures(tab);
            }
            // The plain tab has no pictures, so only its tag and caption are printed.
            var plain = new TreeWindowTab("Common settings", "CommonSettingsTab");
            Console.WriteLine($"TreeWindowTab: TAG {plain.TAG}, \"{plain.DisplayName}\"");

            var cnc = tabs[0];
            var changed = new List<string>();
            // The handler records property names in order, so the line after leave lists what
            // enter and leave each announced.
            cnc.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            Console.WriteLine("CncNailingTab, pointer enters a setting with pictures A / A:");
            // A caption whose two picture fields are both "A" makes any swap easy to see against
            // the real picture paths.
            cnc.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A", DisplayImageSecondary = "A" });
            PrintPictures(cnc);
            Console.WriteLine("pointer leaves:");
            // Leave runs with no parameter, and the pictures printed next show what the tab shows
            // after it.
            cnc.MouseLeaveCommand.Execute(null);
            PrintPictures(cnc);
            Console.WriteLine("  changes announced: " + string.Join(", ", changed));

            // The receiver is used again further down, so it stays alive and the weak actions
            // bound to it keep resolving.
            var receiver = new Receiver();
            // The chain sets the tag, caption, add and remove actions and data before Build, and
            // the receiver's Add prints that data back.
            var built = AddRemoveConfigurationTabBuilder.InitNew()
                .SetTagName("MembraneNailingRule").SetDisplayName("Membrane nailing 2")
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(receiver.Add))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(receiver.Remove))
                .SetDataContext("nailing rule data").Build();
            Console.WriteLine($"built tab: TAG {built.TAG}, \"{built.DisplayName}\", 2D {Short(built.TabInnerImage)}, 3D shown {built.TabOutterImageVisible}");
            // Add runs with no parameter; the receiver then shows which action the command called
            // and with which tab.
            built.AddTabCommand.Execute(null);
            Console.WriteLine("  add command, the actions received: " + receiver.Take());

            // The printed labels treat the first WeakFunc as the can-add guard and the second as
            // the can-remove guard, so the lines below expect add refused and remove allowed.
            var detail = new PointEndFacesTab(
                new WeakAction<TreeViewTabProviderWithAddRemove>(receiver.Add),
                new WeakAction<TreeViewTabProviderWithAddRemove>(receiver.Remove),
                new WeakFunc<bool>(receiver.No), new WeakFunc<bool>(receiver.Yes));
            Console.WriteLine($"smart-detail tab: TAG {detail.TAG}, 2D {Short(detail.TabInnerImage)}");
            detail.AddTabCommand.Execute(null);
            // Take prints "nothing" if the refused add called no action.
            Console.WriteLine("  add command (can-add says no), the actions received: " + receiver.Take());
            detail.RemoveTabCommand.Execute(null);
            Console.WriteLine("  remove command (can-remove says yes), the actions received: " + receiver.Take());
        }

        /// <summary>
        /// The 2D line shows the inner picture and the 3D line the outer picture.
        /// </summary>
        private static void PrintPictures(TreeViewTabProviderWithAddRemove tab) =>
            Console.WriteLine($"  2D {Short(tab.TabInnerImage)}\n  3D {Short(tab.TabOutterImage)}");

        /// <summary>
        /// A null picture stays null and prints as an empty string.
        /// </summary>
        private static string Short(string picture) => picture?.Replace(Pack, "");

        /// <summary>The caller's side of a tab: the actions record the tab they get.</summary>
        private class Receiver
        {
            /// <summary>
            /// The log fills with each call and is emptied by Take.
            /// </summary>
            private readonly List<string> _received = new List<string>();

            /// <summary>
            /// Recording the tab's Data shows which data context the add action's tab carries.
            /// </summary>
            public void Add(TreeViewTabProviderWithAddRemove tab) => _received.Add($"add {tab.TAG} with data \"{tab.Data}\"");

            public void Remove(TreeViewTabProviderWithAddRemove tab) => _received.Add($"remove {tab.TAG}");

            /// <summary>
            /// A fixed answer for the can-add and can-remove guards, so the outcome does not depend
            /// on any state.
            /// </summary>
            public bool No() => false;

            public bool Yes() => true;

            /// <summary>
            /// Take empties the log after reading it, so each printed line lists only the actions
            /// since the last Take.
            /// </summary>
            public string Take()
            {
                string text = _received.Count == 0 ? "nothing" : string.Join("; ", _received);
                _received.Clear();
                return text;
            }
        }
    }
}
