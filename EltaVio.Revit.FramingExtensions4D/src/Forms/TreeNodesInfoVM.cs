/*
 * Builds the caption, icon URI, preview-image key and visibility flag for each node of a framing
 * settings tree, one TreeNodeInfoVM per node, and pushes them onto live rule-parameter tabs. The
 * constructor creates a wall-oriented default layout. The static builders then layer changes on
 * top, so the last assignment to a node wins. GetSidingInfo starts from GetLogInfo, and
 * GetVerticalSidingInfo and GetBattenInfo both start from GetSidingInfo. One SetTo overload hands
 * node references to another instance; the other copies names, icons and visibility onto tabs
 * matched by TAG. GetPreviewImage and SetTabNames derive preview keys and tab captions from Ct, Ft
 * and the stud type.
 */
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses;
using Autodesk.Revit.DB.Structure;
using EltaVio.Wpf.Extensions.ObservableCollections;
using System.ComponentModel;
using System.Linq;
using EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using EltaVio.Revit.FramingExtensions4D.Classes.Utils;
using EltaVio.Revit.FramingExtensions4D.Forms.RP;
using EltaVio.Revit.FramingExtensions4D.Classes.Mark;
using ViewModel = EltaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

namespace EltaVio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds twenty node objects plus the host type and configuration kind. Every node field starts
    /// with a root-folder icon and starting key strings, which the constructor and the static
    /// builders then overwrite or extend.
    /// </summary>
    public class TreeNodesInfoVM
    {
        #region Fields

        /// <summary>
        /// A bare instance reports FloorFrame until Ft is assigned, because the parameterless
        /// constructor never touches this field. GetPreviewImage therefore treats such an instance
        /// as a non-wall host whenever its configuration is Wood.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// This field has no initializer, so it holds the enum's default value until a builder or
        /// SetTo assigns Ct. The parameterized constructor sets it only indirectly, through SetTo,
        /// for floor and roof hosts; wall hosts leave it unchanged.
        /// </summary>
        private Config.ConfigurationType ct;
        #endregion
        #region Public Properties

        /// <summary>
        /// The parameterized constructor assigns Ft, and so do the floor and roof builders.
        /// GetPreviewImage reads it only when Ct is Wood, to decide between the "Floor" prefix and
        /// no prefix.
        /// </summary>
        public FrameHostType Ft
        {
            get => _ft;
            set => _ft = value;
        }
        /// <summary>
        /// Each static builder assigns Ct, and GetNailerInfo takes it from its argument.
        /// GetPreviewImage uses Ct to choose the preview prefix, and SetTabNames passes it to the
        /// stud-name lookup in GetTabName.
        /// </summary>
        public Config.ConfigurationType Ct
        {
            get => ct;
            set => ct = value;
        }

        /// <summary>
        /// Each node is created together with the instance, using a localized caption, an icon URI
        /// in the root Tree folder and two key strings. The public setters exist so that SetTo can
        /// replace these node objects with another instance's nodes.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        public TreeNodeInfoVM CommonSettings
        {
            get => _commonSettings;
            set => _commonSettings = value;
        }
        /// <summary>
        /// Unlike the other nodes, this one starts with a fixed English caption, which the
        /// constructor replaces straight away. A plain wall host keeps the root Common_Settings
        /// icon shown here; the floor, roof, log and nailer layouts give it their own Wall_Framing
        /// icon.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        public TreeNodeInfoVM WallFraming
        {
            get => _wallFraming;
            set => _wallFraming = value;
        }
        /// <summary>
        /// This URI is a verbatim string with single backslashes, so it has the same characters as
        /// the escaped "\\" form used on the neighbouring nodes.
        /// </summary>
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"), @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Window_Framing.png", "WindowFraming", "WindowFraming");
        public TreeNodeInfoVM WindowFraming
        {
            get => _windowFraming;
            set => _windowFraming = value;
        }
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        public TreeNodeInfoVM DoorFraming
        {
            get => _doorFraming;
            set => _doorFraming = value;
        }

        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        public TreeNodeInfoVM OpeningFraming
        {
            get => _openingFraming;
            set => _openingFraming = value;
        }
        /// <summary>
        /// The constructor assigns the four connection captions again. Only FConnection changes
        /// there: it moves from the free-end key used here to "globalCaptionFConnection".
        /// </summary>
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        public TreeNodeInfoVM LConnection
        {
            get => _lConnection;
            set => _lConnection = value;
        }
        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        public TreeNodeInfoVM TConnection
        {
            get => _tConnection;
            set => _tConnection = value;
        }
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        public TreeNodeInfoVM FConnection
        {
            get => _fConnection;
            set => _fConnection = value;
        }
        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        public TreeNodeInfoVM VConnection
        {
            get => _vConnection;
            set => _vConnection = value;
        }
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        public TreeNodeInfoVM Ridge
        {
            get => _ridge;
            set => _ridge = value;
        }

        /// <summary>
        /// Nogging and Nogging2 start with the same Noging.png icon but different preview keys. For
        /// floor and roof hosts, and for steel, the parameterized constructor later replaces both
        /// the icons and the Nogging2 preview.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        public TreeNodeInfoVM Nogging
        {
            get => _nogging;
            set => _nogging = value;
        }
        /// <summary>
        /// Nogging2 starts with the same third key, "Nogging", as the first nogging node. The tab
        /// mapping in SetTo matches on each tab's TAG constant, not on this value, so the shared
        /// key does not merge the two tabs.
        /// </summary>
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        public TreeNodeInfoVM Nogging2
        {
            get => _nogging2;
            set => _nogging2 = value;
        }
        /// <summary>
        /// VerticalNogging is one of several nodes from here on that share the third key "Nogging".
        /// Its icon is SecondaryNoging.png until a floor, roof, nailer or siding layout replaces
        /// it.
        /// </summary>
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        public TreeNodeInfoVM VerticalNogging
        {
            get => _verticalNogging;
            set => _verticalNogging = value;
        }

        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        public TreeNodeInfoVM CutOpenings
        {
            get => _cutOpenings;
            set => _cutOpenings = value;
        }
        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        public TreeNodeInfoVM HorAdditionalElements
        {
            get => _horAdditionalElements;
            set => _horAdditionalElements = value;
        }
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        public TreeNodeInfoVM VertHolesElements
        {
            get => _vertHolesElements;
            set => _vertHolesElements = value;
        }
        /// <summary>
        /// DetailsOnStud starts with the VerticalHoles icon and the same fourth key as
        /// DetailsOnHorElements. The floor and roof builders later point both detail nodes at
        /// DetailsOnHorizontal.png.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnStud
        {
            get => _detailsOnStud;
            set => _detailsOnStud = value;
        }
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnHorElements
        {
            get => _detailsOnHorElements;
            set => _detailsOnHorElements = value;
        }
        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        public TreeNodeInfoVM VerAdditionalElements
        {
            get => _verAdditionalElements;
            set => _verAdditionalElements = value;
        }
        /// <summary>
        /// Brace is the only node whose preview key the floor and roof builders leave without a
        /// prefix. Its visibility is set false by the log and nailer layouts and recomputed by the
        /// siding layout.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"), "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
        public TreeNodeInfoVM Brace
        {
            get => _brace;
            set => _brace = value;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The caption depends on GLOBAL_STATE when the object is built, so an instance made before
        /// the host changes keeps the old caption.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The caption is the host string followed by a single space and the localized word for
            // framing. A roof host replaces it with its own caption, so a roof never shows the
            // joined form.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
            }
            // These lines reassign captions that the field initializers already set. FConnection
            // is the only one that gets a different key here, the dedicated
            // "globalCaptionFConnection" instead of the free-end tree key.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");

        }
        /// <summary>
        /// Runs the parameterless constructor first, so captions exist before the floor or roof
        /// layout is copied in. SetTo shares that layout's node objects with this instance, so
        /// later edits here change those shared nodes.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // Ft is set before the layout copy, but SetTo then copies the source layout's Ft over
            // it. A roof host keeps RoofFrame. Any other non-wall host ends with FloorFrame,
            // although the icon block at the end still uses the original ft for its folder name.
            Ft = ft;
            // A wall host skips the copy, keeps the field defaults and leaves Ct unassigned. Floor
            // and roof hosts receive Ct Wood from the copied layout.
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                {
                    // GetRoofInfo and GetFloorInfo build their own instance with the parameterless
                    // constructor. Calling this constructor from them instead would recurse
                    // without end.
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    // Every non-wall host other than RoofFrame takes the floor layout, including
                    // its "Floor"-prefixed preview keys and the Wood configuration.
                    GetFloorInfo().SetTo(this);
                }
            }
            // Steel only changes the nogging icons and previews. For floor and roof hosts, the
            // block at the end of this constructor overwrites these icons again.
            if (mt == StructuralMaterialType.Steel)
            {

                // The Nogging preview key set here survives on every host, because the later lines
                // reset only Nogging2's preview and the nogging icons. On a steel floor host it
                // replaces the "FloorNogging" key that came from GetFloorInfo.
                _nogging.ResourceImage = "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";

                // Nogging2 gets the same bridging icon. Its preview key is not set in this block,
                // because the next statement sets it for every material.
                _nogging2.ResourceImage = "pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png"; 
                _nogging2.TAG = "Nogging";
            }
            // This applies to every host and material. For floor and roof hosts it replaces the
            // "Floor"- or "Roof"-prefixed preview that GetFloorInfo or GetRoofInfo set, because
            // the node object is shared.
            _nogging2.PreviewResourceImage = "Bridging";
            // This runs after the steel block, so for floor and roof hosts the per-host folder
            // icon always wins. Example: RoofFrame gives "...\Tree\RoofFrame\Noging.png".
            if (ft != FrameHostType.WallFrame)
            {
                
                // The enum name is used as the image folder name. Renaming a FrameHostType member
                // breaks these image paths.
                var fts = ft.ToString();
                // Example: FloorFrame gives "...\Tree\FloorFrame\Noging.png", the same URI
                // GetFloorInfo already stored, so on a wood floor this changes nothing and on a
                // steel floor it undoes the bridging icon. For any other non-wall host, the folder
                // is that host's own enum name, not FloorFrame.
                _nogging.ResourceImage = $"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fts}\\Noging.png";
                // Nogging2 uses ContinuousNoging.png from the same per-host folder, which is also
                // what the floor and roof builders store.
                _nogging2.ResourceImage = $"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{fts}\\ContinuousNoging.png";

            }

        }
        #endregion

        #region Create Tree NodeINfo
        /// <summary>
        /// Each call builds fresh nodes, so the "Floor" prefix below is applied once per instance.
        /// Prefixing the same nodes twice would give names like "FloorFloorOpeningFrame".
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // The bare constructor supplies the wall defaults and the GLOBAL_STATE-based captions.
            // Every floor-specific icon, caption, visibility flag and preview prefix is then
            // written over them, in the order shown.
            TreeNodesInfoVM res = new TreeNodesInfoVM();
            res.Ft = FrameHostType.FloorFrame;
            // Ct is fixed to Wood. A floor host reached through the parameterized constructor
            // therefore reports Wood after SetTo, whatever material was passed.
            res.Ct = Config.ConfigurationType.Wood;
            // Every icon from here on points into the FloorFrame folder. DetailsOnStud and
            // DetailsOnHorElements share DetailsOnHorizontal.png, and Nogging2 and VerticalNogging
            // share ContinuousNoging.png.
            res.CommonSettings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Common_Settings.png";
            res.WallFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Wall_Framing.png";
            res.WindowFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Window_Framing.png";
            res.DoorFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Door_Framing.png";
            res.OpeningFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Opening_Framing.png";
            res.LConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\L_Connections.png";
            res.TConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\T_Connections.png";
            res.FConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Free_End_Connection.png";
            res.VConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\V_Connections.png";
            res.Ridge.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Ridge.png";
            res.Nogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Noging.png";
            res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            res.Brace.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Bracing.png";
            res.HorAdditionalElements.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddHor.png";
            res.VerAdditionalElements.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddVer.png";
            res.CutOpenings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\CutOpenings.png";
            res.DetailsOnHorElements.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            res.DetailsOnStud.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            res.VertHolesElements.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\VerticalHoles.png";

            // CommonSettings is not in the prefix list below, so its floor preview key is written
            // here in full rather than built by prepending "Floor".
            res.CommonSettings.PreviewResourceImage = @"FloorWallFrame";
            // These captions switch the detail and hole nodes to floor-specific localization keys.
            // VerAdditionalElements is given the same key its initializer already used.
            res.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            res.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            res.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            res.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            res.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");
            // Window framing and ridge are shown, while the door and the L, T and V connections
            // are hidden. FConnection and the nogging and hole nodes keep their default
            // visibility.
            res.WindowFraming.IsVisible = true;
            res.DoorFraming.IsVisible = false;
            res.Ridge.IsVisible = true;
            res.LConnection.IsVisible = false;
            res.TConnection.IsVisible = false;
            res.VConnection.IsVisible = false;
            res.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
            // This prepends the prefix to each node's current preview name. Example:
            // "OpeningFrame" becomes "FloorOpeningFrame". It must run after every line that sets a
            // preview name, or the prefix would be lost.
            var prefix = "Floor";
            res.WallFraming.PreviewResourceImage = prefix + res.WallFraming.PreviewResourceImage;
            res.WindowFraming.PreviewResourceImage = prefix + res.WindowFraming.PreviewResourceImage;
            res.DoorFraming.PreviewResourceImage = prefix + res.DoorFraming.PreviewResourceImage;
            res.OpeningFraming.PreviewResourceImage = prefix + res.OpeningFraming.PreviewResourceImage;
            res.LConnection.PreviewResourceImage = prefix + res.LConnection.PreviewResourceImage;
            res.TConnection.PreviewResourceImage = prefix + res.TConnection.PreviewResourceImage;
            res.FConnection.PreviewResourceImage = prefix + res.FConnection.PreviewResourceImage;
            res.VConnection.PreviewResourceImage = prefix + res.VConnection.PreviewResourceImage;
            res.Ridge.PreviewResourceImage = prefix + res.Ridge.PreviewResourceImage;
            // Example: Nogging still holds its starting key "Nogging" here, because the bare
            // constructor has no steel block, so it becomes "FloorNogging". Nogging2 becomes
            // "FloorBridging" the same way.
            res.Nogging.PreviewResourceImage = prefix + res.Nogging.PreviewResourceImage;
            res.Nogging2.PreviewResourceImage = prefix + res.Nogging2.PreviewResourceImage;
            res.VerticalNogging.PreviewResourceImage = prefix + res.VerticalNogging.PreviewResourceImage;
            // Brace keeps its preview name without the prefix.
            res.Brace.PreviewResourceImage = res.Brace.PreviewResourceImage;
            // The returned nodes belong to this new instance alone until a caller passes them on
            // through SetTo. After that they are shared.
            return res;
        }
        /// <summary>
        /// This mirrors GetFloorInfo with "Roof" folders and prefix. It reuses the floor caption
        /// keys for details, holes and ridge.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            // Apart from the Roof folder, the "RoofWallFrame" preview key and the "Roof" prefix,
            // each assignment here matches GetFloorInfo statement for statement, including Ct Wood
            // and the same visibility flags.
            TreeNodesInfoVM res = new TreeNodesInfoVM();
            res.Ft = FrameHostType.RoofFrame;
            res.Ct = Config.ConfigurationType.Wood;
            res.CommonSettings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Common_Settings.png";
            res.WallFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Wall_Framing.png";
            res.WindowFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Window_Framing.png";
            res.DoorFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Door_Framing.png";
            res.OpeningFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Opening_Framing.png";
            res.LConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\L_Connections.png";
            res.TConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\T_Connections.png";
            res.FConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Free_End_Connection.png";
            res.VConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\V_Connections.png";
            res.Ridge.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Ridge.png";
            res.Nogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Noging.png";
            res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
            res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
            res.Brace.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Bracing.png";
            res.HorAdditionalElements.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\AddHor.png";
            res.VerAdditionalElements.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\AddVer.png";
            res.CutOpenings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\CutOpenings.png";
            res.DetailsOnHorElements.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
            res.DetailsOnStud.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
            res.VertHolesElements.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\VerticalHoles.png";

            // CommonSettings is left out of the prefix list, so "Roof" is written into this key
            // directly.
            res.CommonSettings.PreviewResourceImage = @"RoofWallFrame";
            res.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            // The roof tree reads the floor caption keys. Changing the text behind one of those
            // keys changes both trees.
            res.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            res.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            res.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            res.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");
            res.WindowFraming.IsVisible = true;
            res.DoorFraming.IsVisible = false;
            res.Ridge.IsVisible = true;
            res.LConnection.IsVisible = false;
            res.TConnection.IsVisible = false;
            res.VConnection.IsVisible = false;
            res.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
            // Example: "Nogging" becomes "RoofNogging".
            var prefix = "Roof";
            res.WallFraming.PreviewResourceImage = prefix + res.WallFraming.PreviewResourceImage;
            res.WindowFraming.PreviewResourceImage = prefix + res.WindowFraming.PreviewResourceImage;
            res.DoorFraming.PreviewResourceImage = prefix + res.DoorFraming.PreviewResourceImage;
            res.OpeningFraming.PreviewResourceImage = prefix + res.OpeningFraming.PreviewResourceImage;
            res.LConnection.PreviewResourceImage = prefix + res.LConnection.PreviewResourceImage;
            res.TConnection.PreviewResourceImage = prefix + res.TConnection.PreviewResourceImage;
            res.FConnection.PreviewResourceImage = prefix + res.FConnection.PreviewResourceImage;
            res.VConnection.PreviewResourceImage = prefix + res.VConnection.PreviewResourceImage;
            res.Ridge.PreviewResourceImage = prefix + res.Ridge.PreviewResourceImage;
            res.Nogging.PreviewResourceImage = prefix + res.Nogging.PreviewResourceImage;
            res.Nogging2.PreviewResourceImage = prefix + res.Nogging2.PreviewResourceImage;
            res.VerticalNogging.PreviewResourceImage = prefix + res.VerticalNogging.PreviewResourceImage;
            res.Brace.PreviewResourceImage = res.Brace.PreviewResourceImage;
            return res;
        }

        /// <summary>
        /// The result is built as a wall layout whatever ft is passed, so no floor or roof icons
        /// come from the constructor.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // The wall constructor skips the floor and roof copy, and with its default Wood
            // material it also skips the steel block. The nodes therefore start from the wall
            // defaults, with Nogging2's preview set to "Bridging".
            TreeNodesInfoVM res = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // WoodLog selects the "Log" prefix in GetPreviewImage. The siding layouts built on
            // this one replace Ct with their own value.
            res.Ct = Config.ConfigurationType.WoodLog;
            // Icons from here on come from the Log folder. Most preview keys are replaced by the
            // generic "LogOpeningFrame".
            res.CommonSettings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Common_Settings.png";
            res.CommonSettings.PreviewResourceImage = "LogWallFrame";
            res.WallFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Wall_Framing.png";
            res.WindowFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Window_Framing.png";
            res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            res.DoorFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Door_Framing.png";
            res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            res.OpeningFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Opening_Framing.png";
            res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            res.LConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\L_Connections.png";
            res.TConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\T_Connections.png";
            res.FConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Free_End_Connection.png";
            res.VConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\V_Connections.png";
            res.Ridge.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Ridge.png";
            res.Nogging.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";
            res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";
            res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
            // The nogging caption is a fixed English string at this point. GetSidingInfo replaces
            // it with a localized siding caption, and GetBattenInfo replaces it again.
            res.Nogging.DisplayName = "Wood Log";
            res.Brace.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Bracing.png";
            // Brace and ridge are hidden and all four connections are shown. The siding layout
            // later recomputes brace and ridge from the concrete-tool check for every host.
            res.Brace.IsVisible = false;
            res.Ridge.IsVisible = false;
            res.LConnection.IsVisible = true;
            res.TConnection.IsVisible = true;
            res.VConnection.IsVisible = true;
            res.FConnection.IsVisible = true;
            // The cut-opening, hole and detail nodes are hidden, while both additional-element
            // nodes stay visible.
            res.CutOpenings.IsVisible = false;
            res.HorAdditionalElements.IsVisible = true;
            res.DetailsOnStud.IsVisible = false;
            res.VerAdditionalElements.IsVisible = true;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;
            // This replaces the "LogOpeningFrame" set on the door node earlier in this method. The
            // last assignment wins.
            res.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            // All four connection nodes share the generic log opening preview. The siding wall
            // branch later writes the same keys again.
            res.LConnection.PreviewResourceImage = "LogOpeningFrame";
            res.TConnection.PreviewResourceImage = "LogOpeningFrame";
            res.FConnection.PreviewResourceImage = "LogOpeningFrame";
            res.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // This replaces the Log-folder icon set on Nogging2 above with the shared root icon.
            res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
            return res;
        }
        /// <summary>
        /// The result is built as a wall layout, and Ct is taken from cf rather than fixed.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft,Config.ConfigurationType cf)
        {
            // This is built as a wall layout whatever host is passed, and no other builder starts
            // from it.
            TreeNodesInfoVM res = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // Because Ct comes from the caller, GetPreviewImage may pick a non-nailer prefix. For
            // example, cf Siding gives "Log", and cf Wood gives no prefix, since Ft here is always
            // WallFrame.
            res.Ct = cf;
            // Icons from here on point into the Nail folder. Nogging and Nogging2 share
            // Noging.png.
            res.CommonSettings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Common_Settings.png";
            // CommonSettings is the only node given a nailer preview key. Every other preview key
            // keeps its wall default, including "Bridging" on Nogging2.
            res.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            res.WallFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Wall_Framing.png";
            res.WindowFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Window_Framing.png";
            res.DoorFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Door_Framing.png";
            res.OpeningFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Opening_Framing.png";
            res.LConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\L_Connections.png";
            res.TConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\T_Connections.png";
            res.FConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Free_End_Connection.png";
            res.VConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\V_Connections.png";
            res.Ridge.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Ridge.png";
            res.Nogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
            res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
            res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\SecondaryNoging.png";
            res.Brace.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Bracing.png";
            res.Brace.IsVisible = false;
            // This is false only for the concrete tool when OPEN_ALL_TREE is off.
            res.Nogging.IsVisible = IsHorizontalNoggingVisible(res.Ct);
            // Nogging2 is always shown here, while the first nogging node follows the
            // concrete-tool check.
            res.Nogging2.IsVisible = true;

            res.TConnection.IsVisible = false;
            res.DetailsOnStud.IsVisible = false;
            res.CutOpenings.IsVisible = false;
            // Both additional-element nodes are shown, while the hole, detail and cut-opening
            // nodes are hidden.
            res.HorAdditionalElements.IsVisible = true;
            res.VerAdditionalElements.IsVisible = true;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;
            // This overrides the false set a few lines above, so the T-connection node ends up
            // visible.
            res.TConnection.IsVisible = true;
            return res;
        }
        /// <summary>
        /// This starts from the siding layout, so every node not reassigned here keeps its siding
        /// or log value for the given host.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // The siding layout already sets host folders, captions and the final ridge, brace,
            // hole and detail visibility. This method layers vertical-siding preview keys and
            // icons on top, the same way for every host.
            TreeNodesInfoVM res = GetSidingInfo(ft);
            // VerticalSiding selects the "VerticalSiding" prefix in GetPreviewImage.
            res.Ct = Config.ConfigurationType.VerticalSiding;
            res.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            res.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // The door preview becomes the vertical-siding variant of the cut bottom-plate image,
            // in line with the log door key.
            res.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            // Nogging2 goes back to the root Noging.png on every host, replacing any "_Flooring"
            // icon from the siding floor and roof branch.
            res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
            // Both horizontal nogging nodes use the log opening preview, while the opening and
            // connection nodes above take the vertical-siding one.
            res.Nogging.PreviewResourceImage= "LogOpeningFrame";
            
            res.Nogging2.PreviewResourceImage= "LogOpeningFrame";
            res.VerticalNogging.ResourceImage= @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
            // This overrides the icon set on the line above. The same happens to CommonSettings on
            // the next line.
            res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
            // CommonSettings shows the vertical nogging icon, replacing the log or flooring icon
            // it inherited.
            res.CommonSettings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

            return res;
        }
        /// <summary>
        /// This starts from the log layout and then splits into a floor/roof branch and a wall
        /// branch. The lines after the branch override visibility for both branches.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // GetLogInfo ignores ft and always returns a wall layout, so every floor or roof
            // difference in the result comes from the branch below.
            TreeNodesInfoVM res = GetLogInfo(ft);
            // Ct must be set before the IsRidgeVisible and IsHorizontalNoggingVisible calls below.
            // Their results, however, depend only on IsConcreteVisible.
            res.Ct = Config.ConfigurationType.Siding;
            // The wall branch keeps "SidingWallFrame", while the floor and roof branch replaces it
            // with "FlooringWallFrame".
            res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Nogging and VerticalNogging get siding captions here. The floor and roof branch
            // replaces both with flooring captions, and the wall branch keeps them.
            res.Nogging.DisplayName= FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Flooring");
            res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");
            if (ft != FrameHostType.WallFrame)
            {
                // Any host other than wall and roof falls back to the "Floor" folders.
                var prefix = "Floor";
                // Example: FloorFrame, or any other non-wall host, keeps "Floor". Only RoofFrame
                // switches to "Roof".
                if (ft == FrameHostType.RoofFrame)
                {
                    prefix = "Roof";
                }
                // Example: RoofFrame gives "...\Tree\Roof_Flooring\Common_Settings.png".
                res.CommonSettings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\"+ prefix+ "_Flooring\\Common_Settings.png";
                res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                res.WallFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\Wall_Framing.png";
                res.WindowFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\Window_Framing.png";
                // The window, door, opening and nogging previews all use the generic log opening
                // key, the same for floor and roof.
                res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                res.DoorFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\Door_Framing.png";
                res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                res.OpeningFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\Opening_Framing.png";
                res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                res.LConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\L_Connections.png";
                res.TConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\T_Connections.png";
                res.FConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\Free_End_Connection.png";
                res.VConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\V_Connections.png";
                res.Ridge.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\Ridge.png";
                res.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the folder's Common_Settings.png icon.
                res.Nogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\Common_Settings.png"; 
                res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\Common_Settings.png";
                res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                // VerticalNogging uses FLFlooring.png from the same "_Flooring" folder.
                res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\FLFlooring.png";
                // Nogging2 gets a fixed English caption, while the other two nogging nodes get
                // localized flooring captions below.
                res.Nogging2.DisplayName= "Flooring";
                res.Brace.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Flooring\\Bracing.png";
                res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // The wall-framing, window and free-end nodes are shown, and the door and the L, T
                // and V connections are hidden. These flags are not touched after the branch.
                res.WallFraming.IsVisible = true;
                res.WindowFraming.IsVisible = true;
                res.DoorFraming.IsVisible = false;
                res.LConnection.IsVisible = false;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
                res.VConnection.IsVisible = false;
                res.TConnection.IsVisible = false;
                res.Nogging2.IsVisible = true;
                res.Brace.IsVisible = false;
                res.VerticalNogging.IsVisible = true;
                // Nogging2 and VerticalNogging are always shown in this branch, while Nogging
                // follows the concrete-tool check.
                res.Nogging.IsVisible = IsHorizontalNoggingVisible(res.Ct);


                // These localization keys are looked up exactly as written, so their spelling must
                // match the resource entries.
                res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
                // This replaces the siding caption set before the branch.
                res.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");


                // These three icons come from the plain frame folder, for example
                // "FloorFrame\AddVer.png", not from the "_Flooring" folder.
                res.VerAdditionalElements.ResourceImage =@"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\"+prefix+"Frame\\AddVer.png";
                // The additional-element and cut-opening icons come from the plain frame folder,
                // because the "_Flooring" folder is not used for these three nodes.
                res.HorAdditionalElements.ResourceImage =@"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "Frame\\AddHor.png";
                res.CutOpenings.ResourceImage =@"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "Frame\\CutOpenings.png";

            }
            else
            {
                // The wall branch keeps the log icons for most nodes. It changes only the vertical
                // and second nogging nodes, plus the preview keys below.
                res.VerticalNogging.PreviewResourceImage= "VerticalSidingOpeningFrame";
                res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
                // On siding walls, Nogging2 uses the "NoggingNotAlternating" preview instead of a
                // log key.
                res.Nogging2.PreviewResourceImage= "NoggingNotAlternating";
                res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
                // This overrides the VerticalNogging icon set three lines above.
                res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png"; 
                // Doors show the log cut bottom-plate preview, as in the log layout itself.
                res.DoorFraming.PreviewResourceImage= "LogWallFraming_Bottom_Plate_Cut";
                res.LConnection.PreviewResourceImage = "LogOpeningFrame";
                res.TConnection.PreviewResourceImage = "LogOpeningFrame";
                res.FConnection.PreviewResourceImage = "LogOpeningFrame";
                res.VConnection.PreviewResourceImage = "LogOpeningFrame";       
                // The L, T and free-end connections are shown. V is not set here and stays visible
                // from the log layout.
                res.LConnection.IsVisible= true;
                res.FConnection.IsVisible= true;
                // Ridge is computed here and again after the branch, both times from the same
                // concrete-tool check.
                res.Ridge.IsVisible= IsRidgeVisible(res.Ct);
                res.TConnection.IsVisible = true;
            }

            
            
            // These lines run for every host and override visibility values set inside either
            // branch.
            res.CutOpenings.IsVisible = true;
            // When the concrete tool is active and OPEN_ALL_TREE is off, ridge and brace end up
            // hidden on every host. Otherwise both are shown.
            res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
            res.HorAdditionalElements.IsVisible = true;
            res.VerAdditionalElements.IsVisible = true;
            res.Brace.IsVisible = IsBraceVisible(res.Ct);
            // Both detail nodes and the vertical-hole node are always hidden in the siding layout
            // and everything built on it.
            res.DetailsOnStud.IsVisible = false;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;
            
          
            return res;
        }

        /// <summary>
        /// The result depends only on the concrete-tool check. The same holds for the two helpers
        /// below.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            // GetSidingInfo calls this in both branches and again after them, and GetBattenInfo
            // calls it in both of its branches.
            return IsConcreteVisible();
        }

        /// <summary>
        /// Only GetSidingInfo calls this, once, after its branch.
        /// </summary>
        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Called by the nailer layout and by the floor and roof branch of the siding layout.
        /// </summary>
        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// This returns false only when the concrete tool is active and OPEN_ALL_TREE is off.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            // Example: with the concrete tool on and OPEN_ALL_TREE off this returns false. Turning
            // off the tool, or turning on OPEN_ALL_TREE, gives true.
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// This starts from the siding layout, so nodes not reassigned here keep their siding
        /// values, including visibility.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // The siding base has already fixed ridge, brace, hole, detail and additional-element
            // visibility for every host. The branches below change icons, preview keys, captions
            // and a few connection and nogging flags.
            TreeNodesInfoVM res = GetSidingInfo(ft);
            // Batting selects the "Batten" prefix in GetPreviewImage.
            res.Ct = Config.ConfigurationType.Batting;
            // The floor and roof branch replaces this with "BattenWallFrame", and walls keep the
            // siding key set here.
            res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            res.Nogging.DisplayName = "Flooring";

            // Every opening, nogging and connection preview becomes "BattenOpeningFrame", dropping
            // any log, flooring or vertical-siding key inherited from siding.
            res.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            res.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            res.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            res.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            if (ft != FrameHostType.WallFrame)
            {
                var prefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    prefix = "Roof";
                }
                // Example: RoofFrame gives "...\Tree\Roof_Batten\Common_Settings.png". Any other
                // non-wall host uses the "Floor_Batten" folder.
                res.CommonSettings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Common_Settings.png";
                res.WallFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Wall_Framing.png";
                res.WindowFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Window_Framing.png";
                res.DoorFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Door_Framing.png";
                res.OpeningFraming.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Opening_Framing.png";
                res.LConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\L_Connections.png";
                res.TConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\T_Connections.png";
                res.FConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Free_End_Connection.png";
                res.VConnection.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\V_Connections.png";
                res.Ridge.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Ridge.png";
                res.Nogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Noging.png";
                res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Noging.png";
                // The vertical nogging icon comes from the plain frame folder, not from the
                // "_Batten" folder.
                res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "Frame\\ContinuousNoging.png";
                res.Brace.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + prefix + "_Batten\\Bracing.png";

                res.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                res.Nogging.DisplayName = "Batten";
                // On floors and roofs, the L, T and free-end previews switch to "BattenFreeEnd",
                // while V keeps "BattenOpeningFrame".
                res.LConnection.PreviewResourceImage = "BattenFreeEnd";
                res.TConnection.PreviewResourceImage = "BattenFreeEnd";
                res.FConnection.PreviewResourceImage = "BattenFreeEnd";
                // The free-end node is the only connection shown here. V stays hidden from the
                // siding floor branch, and L and T are hidden explicitly.
                res.WallFraming.IsVisible = true;
                res.LConnection.IsVisible = false;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
                res.TConnection.IsVisible = false;
                // Nogging2 is hidden on batten floors and roofs, unlike the siding layout, where
                // it is always shown.
                res.Nogging2.IsVisible = false;
                res.VerticalNogging.IsVisible = true;
            }
            else
            {
                // On walls, the vertical node uses the log secondary icon and the two horizontal
                // nodes take nailer captions.
                res.VerticalNogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
                res.Nogging.DisplayName= FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                res.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
                res.Nogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
                // This overrides the Nogging icon set on the line above.
                res.Nogging.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                // CommonSettings uses the same HorizontalNailer icon as the first nogging node.
                res.CommonSettings.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                res.Nogging2.ResourceImage = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png"; 
                res.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                // L and free-end connections are shown. T and V stay visible from the siding wall
                // branch and the log layout.
                res.LConnection.IsVisible= true;
                res.FConnection.IsVisible = true;
                res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
            }
            // This applies to both branches and replaces the siding caption.
            res.VerticalNogging.DisplayName= FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
            return res;
        }
        #endregion

        /// <summary>
        /// This copies node references, not copies of the nodes. Afterwards both instances share
        /// and mutate the same nodes. A null target is ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            // Ct and Ft are copied as plain values before the node references.
            if (TreeInfo != null)
            {
                TreeInfo.Ct= Ct;
                TreeInfo.Ft = this.Ft;
                // All twenty node properties are assigned, so the target keeps none of its own
                // node objects.
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;
                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;
                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }

        /// <summary>
        /// Each tag has its own try block, so a failure on one tab does not stop the rest. Tabs
        /// with no matching TAG get null, and the helper skips null.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                try
                {
                    // FirstOrDefault takes only the first tab whose TAG matches, so duplicate tags
                    // leave later tabs untouched. A null collection makes each lookup throw, and
                    // each throw is swallowed, so nothing changes.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);

                }
                catch { }
                try
                {
                    // The "WallFraming" tab receives the caption the constructor built from the
                    // host string, unless a builder replaced it.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);

                }
                catch { }
                try
                {
                    // The Nogging node is used both for the "Nogging" tab and for the "Bridging"
                    // tab below, so either tab shows the same caption and icon.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);

                }
                catch { }
                try
                {
                    // The "Bridging" and "Bridging2" tabs take their caption and icon from the
                    // Nogging and Nogging2 nodes.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);

                }
                catch { }
                try
                {
                    // CutOpenings carries the horizontal service-hole caption and icon, not a
                    // caption of its own name.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);

                }
                catch { }
                try
                {
                    // The tab tag here is "VerHoleElements", which differs from the property name
                    // VertHolesElements.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);

                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
                }
                catch { }
                try
                {
                    // This is the last of the twenty-one tag lookups. Any TAG not listed here
                    // leaves its tab unchanged.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
                }
                catch { }
            }
            catch { }
        }
        /// <summary>
        /// This copies the caption and icon onto a live tab.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                // A null tab means no tab carried the tag, so nothing is written.
                if (realNode != null)
                {
                    // The name and icon are written before visibility, so a failure in the
                    // visibility step keeps the new name and icon. A null nodeInfo throws here and
                    // is caught, which leaves the tab unchanged.
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    // When OPEN_ALL_TREE is on, the tab's current visibility is left as it is, so
                    // hidden nodes cannot hide tabs.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// This builds a preview image name as prefix + fixed suffix. Example: Batting,
        /// "DoorFraming" and KingStud give "BattenDoorFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // pref stays empty for wood walls and for any configuration type not listed, so those
            // keys are the bare suffixes, such as "WallFraming_Top_Plate".
            string pref = "";
            // Siding shares the "Log" prefix. Wood on any non-wall host, roof included, uses
            // "Floor". Other configuration types and wood walls get no prefix.
            switch (Ct)
            {
                
                case Config.ConfigurationType.VerticalSiding:
                    pref = "VerticalSiding";
                    break;
                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding:
                    pref = "Log";
                    break;
                case Config.ConfigurationType.Batting:
                    pref = "Batten";
                    break;
                // Example: a Wood instance with Ft WallFrame and a TopStud gives
                // "WallFraming_Top_Plate", while the same instance with FloorFrame gives
                // "FloorWallFraming_Top_Plate".
                case Config.ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                    {
                        pref = "Floor";
                    }
                    break;
            }
            try
            {
                // The tag is matched first, then the stud type. OpeningFraming and WindowFraming
                // share the window image names.
                switch (tag)
                {
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                // Example: Ct WoodLog with a header or top-support header stud
                                // gives "LogWindowFraming_Header".
                                return pref + "WindowFraming_Header";
                            case StudType.KingStud:
                                return pref + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return pref + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return pref + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return pref + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return pref + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return pref + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return pref + "WindowFraming_Bottom_Trimmer_Studs";
                            default:
                                // Stud types not listed fall back to the window node's stored
                                // preview, which already carries its own prefix.
                                return WindowFraming.PreviewResourceImage;
                        }
                    // Door keys follow the window pattern, except that the sill uses a window key
                    // and the bottom studs use the stored door preview.
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return pref + "DoorFraming_Header";
                            case StudType.KingStud:
                                return pref + "DoorFraming_King_Studs";
                            case StudType.SillStud:
                                // The door sill uses the window sill image name.
                                return pref + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return pref + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return pref + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return pref + "DoorFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                            case StudType.BottomCripleStud:
                            // The bottom trimmer and bottom cripple studs use the door node's
                            // stored preview, not a prefixed name.
                            default:
                                return DoorFraming.PreviewResourceImage;
                        }
                    // Every other tag, including null, lands here. The stud type alone decides the
                    // key, except for bottom plates, where the tag picks the cut variant, and
                    // nogging studs, where the tag is the suffix.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return pref + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // For bottom plates, the tag selects the cut or uncut image. Any
                                // other tag gives the plain bottom plate image.
                                switch (tag)
                                {
                                    // Example: Ct Batting with the tag "Bottom_Plate_Cut" gives
                                    // "BattenWallFraming_Bottom_Plate_Cut".
                                    case "Bottom_Plate_Cut":
                                        return pref + "WallFraming_Bottom_Plate_Cut";
                                    // The double underscore in both the tag and the key is matched
                                    // literally.
                                    case "Bottom_Plate__Not_Cut":
                                        return pref + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return pref + "WallFraming_Bottom_Plate";
                                }

                            // A null tag makes this return only the prefix, because concatenating
                            // null adds nothing.
                            case StudType.NoggingStud:
                                // For nogging studs, the tag itself is the image suffix. Example:
                                // "Log" + "Nogging" gives "LogNogging".
                                return pref + tag;
                            case StudType.VerticalStud:
                                return pref + "WallFraming_Vertical_Stud";
                            case StudType.WallEndFEnd:
                            default:
                                // Wall free ends and any unlisted stud type share the opening
                                // frame key. Example: VerticalSiding gives
                                // "VerticalSidingOpeningFrame", the key GetVerticalSidingInfo also
                                // stores on the opening node.
                                return pref + "OpeningFrame";
                        }

                }
            }
            catch
            {
            }
            // This is reached only if the switch throws. It falls back to the opening node's
            // stored preview.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// This renames rule parameter tabs from stud type, configuration and material. Failures
        /// are swallowed per tab and per sub-tab, so the remaining tabs are still processed.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                // A null collection leaves the method without changes, and null entries are
                // skipped by the null-conditional check below.
                if (treeTabs != null)
                {
                    // When a parameter throws, the rest of that tab is skipped, but the parameters
                    // already renamed keep their new names.
                    foreach (var t in treeTabs)
                    {
                        try
                        {
                            // Tabs with these tags keep their existing names, and so do their
                            // parameters.
                            if (t?.RuleParamProvider != null
                                     && t.TAG != "DetailsOnHorElements"
                                     && t.TAG != "VerHoleElements"
                                     && t.TAG != "DetailsOnStud"
                                     && t.TAG != "AdditionalDetails"
                                     && t.TAG != "HorAdditionalElements")
                            {
                                foreach (var p in t.RuleParamProvider)
                                {
                                    // Parameters tagged "CustomDisplayName" are skipped entirely,
                                    // including any nested collections they hold.
                                    if (p.TAG== "CustomDisplayName")
                                    {
                                        continue;
                                    }
                                    // These three tags keep their own display name. Their nested
                                    // collections are still renamed below.
                                    if (p.TAG != "CustomHeaderSill" && p.TAG != "JoinedOpeningBottomTrimmer" && p.TAG != "JoinedTrimmerCustomType")
                                    {
                                        // Ct is read at call time, so the names follow whatever
                                        // configuration this instance currently holds. The
                                        // parameter's GroupName is the fallback when the lookup
                                        // gives nothing.
                                        var tabName = GetTabName(Ct, p.TAG, p.GroupName, p.StudsType, mt);

                                        if (p is ViewModel.NoggingInfoVM nginfo)
                                        {
                                            // Nogging parameters get an index suffix after the
                                            // base name. The method name suggests the first index
                                            // gets none.
                                            p.DisplayName = tabName + ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nginfo.Index);
                                        }
                                        else
                                        {
                                            if(p is ViewModel.Noggings.NoggingBlockVm block)
                                            {
                                                // Nogging blocks append their own index string
                                                // instead of the Roman numeral used for
                                                // NoggingInfoVM.
                                                p.DisplayName = tabName + block.GetIndexString();
                                            }
                                            else
                                            {
                                                p.DisplayName = tabName;
                                            }
                                        }
                                    }
                                    // This runs whether or not the name above was changed, so
                                    // nested sub-tabs are named even under the three excluded
                                    // tags.
                                    if (p is ViewModel.Openings.DoubleTabOpeningRuleParameterProviderBase md)
                                    {
                                        // A failure inside the nested walk is caught here, so the
                                        // outer loop continues with the next parameter of the same
                                        // tab.
                                        try
                                        {
                                            foreach (var r in md.RuleParameters)
                                            {
                                                // Only values that are rule parameter collections
                                                // are walked. Other values are left untouched.
                                                if (r.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> collection)
                                                {
                                                    foreach (var c in collection)
                                                    {
                                                        // Null entries and custom-name entries are skipped
                                                        // so that one bad item does not abort the
                                                        // collection.
                                                        if (c == null)
                                                        {
                                                            continue;
                                                        }
                                                        // Only these two tags are skipped at this level.
                                                        // Entries tagged JoinedOpeningBottomTrimmer or
                                                        // JoinedTrimmerCustomType, which the outer loop
                                                        // leaves unnamed, are renamed here.
                                                        if (c.TAG == "CustomHeaderSill" || c.TAG == "CustomDisplayName")
                                                        {
                                                            continue;
                                                        }
                                                        // Sub-tabs are named with the same configuration and
                                                        // material as their parent, and their own GroupName
                                                        // serves as the fallback.
                                                        var subTabName = GetTabName(Ct, c.TAG, c.GroupName, c.StudsType, mt);

                                                        if (c is ViewModel.NoggingInfoVM nginfoSub)
                                                        {
                                                            c.DisplayName = subTabName + ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nginfoSub.Index);
                                                        }
                                                        else if (c is ViewModel.Noggings.NoggingBlockVm blockSub)
                                                        {
                                                            c.DisplayName = subTabName + blockSub.GetIndexString();
                                                        }
                                                        else
                                                        {
                                                            c.DisplayName = subTabName;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Tabs with StudType.INVALID, an empty or whitespace-only lookup result, or a failed
        /// lookup fall back to the given default name, which is the parameter's GroupName.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st,StructuralMaterialType mt)
        {
            try
            {
                // INVALID skips the lookup and goes straight to the fallback.
                if (st != StudType.INVALID)
                {
                    // The lookup receives the configuration, the material and the tab tag along
                    // with the stud type.
                    var name = StudTypeUtilities.GetEnumName(st, ct,mt,tabTag);
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        return name;
                    }
                }
            }
            catch { }
            return defaultValue;
        }
    }
}
