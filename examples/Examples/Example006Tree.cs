/*
 * A console example that builds the tree node set for one frame host and one of six configurations
 * and prints what it holds. Run parses the host and configuration first, then sets the global host
 * and tool material, and only then creates the TreeNodesInfoVM. It prints every node property by
 * reflection and pushes the set onto three hand-made tabs with SetTo. It then asks for two preview
 * keys, renames two nogging rows through SetTabNames, prints the NONE configuration entry, and
 * compares a stored member type with two candidates that each differ from it in one field.
 */
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB.Structure;
using SelroNo.Revit.FramingExtensions4D;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using SelroNo.Revit.FramingExtensions4D.Forms;
using SelroNo.Revit.FramingExtensions4D.Forms.RP;
using SelroNo.Wpf.Extensions.ObservableCollections;

namespace Examples
{
    /// <summary>
    /// Examples.exe 006 tree &lt;WallFrame|FloorFrame|RoofFrame&gt; &lt;Wood|WoodLog|Siding|VerticalSiding|Batting|Nailer&gt; [Steel]:
    /// the tree node set for that host and configuration, pushed onto tree tabs; preview keys; renamed
    /// nogging parameters; the NONE configuration entry and how a stored member type is matched.
    /// </summary>
    public static class Example006Tree
    {
        /// <summary>
        /// The shared start of the framing images' pack URIs. Short cuts this exact text out of
        /// printed keys so each line stays readable. The match is ordinal, so a key spelled with
        /// other slashes or casing is printed in full.
        /// </summary>
        private const string Prefix = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\";

        public static void Run(string[] inputs)
        {
            // Enum.TryParse here is case-sensitive and also accepts numeric text, even a number
            // that names no member. For example, "99" parses, and since it is neither WallFrame
            // nor FloorFrame the host mapping below turns it into ROOF.
            if (inputs.Length < 2 || !Enum.TryParse(inputs[0], out FrameHostType ft))
            {
                Console.WriteLine("usage: Examples.exe 006 tree <WallFrame|FloorFrame|RoofFrame> <Wood|WoodLog|Siding|VerticalSiding|Batting|Nailer> [Steel]");
                return;
            }
            // The material is Steel only when the third argument is exactly "Steel". A missing
            // third argument, or "steel" in lower case, gives Wood.
            var mt = inputs.Length > 2 && inputs[2] == "Steel" ? StructuralMaterialType.Steel : StructuralMaterialType.Wood;
            // The program sets the host and the material it frames with at start.
            GLOBAL_STATE.FRAME_HOST_TYPE = ft == FrameHostType.WallFrame ? FRAME_HOST_TYPE.WOOD : ft == FrameHostType.FloorFrame ? FRAME_HOST_TYPE.FLOOR : FRAME_HOST_TYPE.ROOF;
            GLOBAL_STATE.TOOL_MATERIAL = mt;
            // Only "Wood" passes the material to the constructor. The five factories get the host
            // alone, and Nailer also gets a fixed Wood configuration type, so for them the Steel
            // argument changes only the global material set above. Any other name yields null,
            // which the check below reports.
            TreeNodesInfoVM tree = inputs[1] switch
            {
                "Wood" => new TreeNodesInfoVM(ft, mt),
                "WoodLog" => TreeNodesInfoVM.GetLogInfo(ft),
                "Siding" => TreeNodesInfoVM.GetSidingInfo(ft),
                "VerticalSiding" => TreeNodesInfoVM.GetVerticalSidingInfo(ft),
                "Batting" => TreeNodesInfoVM.GetBattenInfo(ft),
                "Nailer" => TreeNodesInfoVM.GetNailerInfo(ft, Config.ConfigurationType.Wood),
                _ => null
            };
            if (tree == null)
            {
                Console.WriteLine($"unknown configuration {inputs[1]}");
                return;
            }

            Console.WriteLine($"Node set for {ft} {inputs[1]} ({mt}): Ft={tree.Ft} Ct={tree.Ct}  (icons under …\\ = {Prefix})");
            // GetProperties returns public properties, static ones included. Only those whose
            // declared type is exactly TreeNodeInfoVM are kept, so a property typed as a subclass
            // would not be listed. Their order is not guaranteed.
            foreach (var property in typeof(TreeNodesInfoVM).GetProperties().Where(p => p.PropertyType == typeof(TreeNodeInfoVM)))
            {
                var node = (TreeNodeInfoVM)property.GetValue(tree);
                Console.WriteLine($"  {property.Name,-22} {(node.IsVisible ? "shown " : "hidden")} \"{node.DisplayName}\" icon={Short(node.ResourceImage)} preview={Short(node.PreviewResourceImage)}");
            }

            // Placeholder names and a visible flag on every tab let the printout show which of
            // Name, IsVisible and ImageResourceName SetTo changed for each tag, including a tag of
            // the example's own.
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            foreach (var tag in new[] { "CommonSettings", "Nogging", "MyOwnTab" })
                tabs.Add(new NameIRuleParameterProviderExtended { TAG = tag, Name = "(unnamed " + tag + ")", IsVisible = true });
            tree.SetTo(tabs);
            Console.WriteLine("Tree tabs after SetTo:");
            foreach (var tab in tabs)
                Console.WriteLine($"  {tab.TAG,-15} \"{tab.Name}\" {(tab.IsVisible ? "shown" : "hidden")} icon={Short(tab.ImageResourceName)}");

            Console.WriteLine($"GetPreviewImage(WindowFraming, KingStud) = {Short(tree.GetPreviewImage("WindowFraming", StudType.KingStud))}");
            Console.WriteLine($"GetPreviewImage(Nogging, NoggingStud) = {Short(tree.GetPreviewImage("Nogging", StudType.NoggingStud))}");

            // There are two rows, with indexes 0 and 1, on a tab tagged Nogging. SetTabNames
            // receives only this tab together with the material, and the printout shows the
            // DisplayName each row ends up with.
            var noggingTab = new NameIRuleParameterProviderExtended { TAG = "Nogging" };
            for (int i = 0; i < 2; i++)
                noggingTab.RuleParamProvider.Add(new NoggingInfoVM { Index = i, TAG = "Nogging", GroupName = "Nogging row", StudsType = StudType.NoggingStud });
            tree.SetTabNames(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { noggingTab }, mt);
            Console.WriteLine("Nogging parameters renamed: " + string.Join(", ", noggingTab.RuleParamProvider.Select(p => "\"" + p.DisplayName + "\"")));

            var none = FrameConfigurationBase.GetNone();
            Console.WriteLine($"GetNone(): Name=\"{none.Name}\" DisplayName=\"{none.DisplayName}\" Guid={none.Guid} Ct={none.Ct} Material={none.StrMaterialType}");

            // The stored type and the first candidate differ only in width (38 against 45), and
            // the second candidate differs only in UID (uid-1 against uid-2). The two printed
            // results therefore show which of these fields IsEqaulTo takes into account.
            var stored = new OriginalTypeInfoNotFoundInCurrentProject(new SerializedType { TypeName = "38x89", TypeFamilyName = "Stud", TypeUID = "uid-1", Width = 38, Depth = 89 });
            var wider = new CommonTypeInfoBase { TypeName = "38x89", TypeFamilyName = "Stud", TypeUID = "uid-1", Width = 45, Depth = 89 };
            var otherUid = new CommonTypeInfoBase { TypeName = "38x89", TypeFamilyName = "Stud", TypeUID = "uid-2", Width = 38, Depth = 89 };
            Console.WriteLine($"Stored type {stored.TypeFamilyName}/{stored.TypeName} ({stored.TypeUID}, {stored.Width}x{stored.Depth}) matches width {wider.Width}: {stored.IsEqaulTo(wider)}; matches uid {otherUid.TypeUID}: {stored.IsEqaulTo(otherUid)}");
        }

        /// <summary>
        /// A null key stays null and prints as nothing inside the interpolated lines.
        /// </summary>
        private static string Short(string key) => key?.Replace(Prefix, "…\\");
    }
}
