/*
 * Gives each configuration tab a pair of images, an inner 2D one and an outer 3D one, that change
 * while the pointer is over a caption and return to their defaults afterwards. Subclass
 * constructors set BaseImagePath and BaseImageName, then call SetDefaultImages. Every image path
 * is rebuilt at call time from those two fields and the current GLOBAL_STATE mode.
 * MouseEnterCommand takes a UiGroupCaption and picks suffixed images from its fields, and
 * MouseLeaveCommand restores the unsuffixed ones.
 */
using System.Windows.Input;
using System.Xml.Serialization;
using EltaVio.CommonControls.UI.TreeConfiguration.Classes;
using EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using EltaVio.Wpf.Extensions.Base;
using EltaVio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace EltaVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

/// <summary>
/// Base class for the seconcd level of tabs in Accord tool.
/// </summary>
public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
{
    #region Fields

    private ICommand _mouseEnterCommand = null;

    private ICommand _mouseLeaveCommand = null;

    #endregion

    #region Public Properties

    public int SelectedTypeTabIndex { get; set; }

    /// <summary>
    /// Folder part of the image URIs, ending in a backslash in every subclass. It must be set
    /// before SetDefaultImages runs: with the empty default, GetBaseImagePath returns an empty
    /// string and the images become just _2D.png and _3D.png.
    /// </summary>
    public string BaseImagePath = "";
    /// <summary>
    /// File name stem; _2D or _3D and an optional hover suffix are appended to it.
    /// </summary>
    public string BaseImageName = "";

    #endregion

    #region Constructors

    /// <summary>
    /// Passes no add or remove actions on; every tab subclass here relies on this constructor.
    /// </summary>
    public MouseMoveChangeImageTabBase()
        : base(null, null)
    {
    }

    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
    {
    }

    /// <summary>
    /// The can-add and can-remove checks decide whether the add and remove actions run.
    /// </summary>
    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
    }
    #endregion

    #region Public Method

    /// <summary>
    /// Both setters read BaseImagePath, BaseImageName and GLOBAL_STATE at this moment, so later
    /// changes to them apply only from the next call.
    /// </summary>
    public void SetDefaultImages()
    {
        SetSecondaryImage("");
        SetPrimaryImage("");
    }

    #endregion

    /// <summary>
    /// Set secondary image for current tab
    /// </summary>
    /// <param name="parameter"></param>
    private void SetSecondaryImage(string parameter)
    {
        // With BaseImageName CNC_Nailing_Tab1 and parameter X, the outer image ends in
        // CNC_Nailing_Tab1_3D_X.png; a null, empty or whitespace parameter gives
        // CNC_Nailing_Tab1_3D.png.
        if (!string.IsNullOrWhiteSpace(parameter))
        {
            TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
        }
        else
        {
            TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
        }
    }

    /// <summary>
    /// Function for get path to images for tabls depending of type of framing specified in GLOBAL_STATE.
    /// </summary>
    /// <returns></returns>
    private string GetBaseImagePath()
    {
        var baseOldImagePath = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images";
        // Replace changes only the part of BaseImagePath that matches this prefix, so a path
        // without it comes back unchanged.
        if (BaseImagePath.Contains(@"NonSheathingParts"))
        {
            baseOldImagePath = @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images";
            // Non-wall hosts get floor folders, metal or wood depending on the tool type; wall
            // hosts get ImagesM only with the steel tool.
            if (GLOBAL_STATE.FRAME_HOST_TYPE != MODE.WALL)
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(baseOldImagePath,
                        @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                }
                else
                {
                    return BaseImagePath.Replace(baseOldImagePath,
                        @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");
                }
            }
            else if (GLOBAL_STATE.IsSteelTool())
            {
                return BaseImagePath.Replace(baseOldImagePath,
                    @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");
            }
        }
        else
        {
            // For example, ...\Resources\Images\Tabs\CNC\ with a non-wall host and a non-steel
            // tool becomes ...\Resources\ImagesFloorWood\Tabs\CNC\.
            if (GLOBAL_STATE.FRAME_HOST_TYPE != MODE.WALL)
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(baseOldImagePath,
                        @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal");
                }
                else
                {
                    return BaseImagePath.Replace(baseOldImagePath,
                        @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood");
                }
            }
            else if (GLOBAL_STATE.IsSteelTool())
            {
                return BaseImagePath.Replace(baseOldImagePath,
                    @"pack://application:,,,/EltaVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM");
            }
        }


        // Reached for a wall host without the steel tool, in both branches.
        return BaseImagePath;
    }

    /// <summary>
    /// Set primary image for current tab
    /// </summary>
    /// <param name="parameter"></param>
    private void SetPrimaryImage(string parameter)
    {
        // Mirrors SetSecondaryImage with _2D. The hover suffix here comes from DisplayImage, while
        // the outer image's suffix comes from DisplayImageSecondary.
        if (!string.IsNullOrWhiteSpace(parameter))
        {
            TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
        }
        else
        {
            TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
        }
    }

    #region NonSerializable Properties

    /// <summary>
    /// Created on first read and cached, so bindings get the same command unless the setter
    /// replaces it; XmlIgnore keeps it out of XML serialization of the tab.
    /// </summary>
    [XmlIgnore]
    public ICommand MouseEnterCommand
    {
        get
        {
            return _mouseEnterCommand ?? (_mouseEnterCommand = new RelayCommandWithRS(param =>
            {
                MouseEnter(param);
            }));
        }
        set { _mouseEnterCommand = value; }
    }

    [XmlIgnore]
    public ICommand MouseLeaveCommand
    {
        get
        {
            return _mouseLeaveCommand ?? (_mouseLeaveCommand = new RelayCommandWithRS(param =>
            {
                MouseLeave(param);
            }));
        }
        set { _mouseLeaveCommand = value; }
    }

    #endregion

    #region private methods

    private void MouseEnter(object param)
    {
        // Any exception thrown while the paths are set is swallowed, so a hover never raises out
        // of the command.
        try
        {
            if (param != null)
            {
                // A null or non-UiGroupCaption parameter leaves both images untouched. A blank
                // caption field falls back to the default image for that side only.
                if (param is UiGroupCaption pI)
                {
                    if (!string.IsNullOrWhiteSpace(pI.DisplayImage))
                        this.SetPrimaryImage(pI.DisplayImage);
                    else this.SetPrimaryImage("");
                    if (!string.IsNullOrWhiteSpace(pI.DisplayImageSecondary))
                        this.SetSecondaryImage(pI.DisplayImageSecondary);
                    else this.SetSecondaryImage("");
                }
            }
        }
        catch
        { }
    }

    /// <summary>
    /// Ignores its parameter and restores both default images for the current mode.
    /// </summary>
    private void MouseLeave(object param)
    {
        SetDefaultImages();
    }
    #endregion

}
