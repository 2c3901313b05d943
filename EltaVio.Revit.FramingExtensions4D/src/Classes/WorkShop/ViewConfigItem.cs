using EltaVio.ElementUtils;
using EltaVio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using EltaVio.Revit.FramingExtensions4D.Resources.ML;
using EltaVio.WorkshopDrawings.Assembly.Log;
using System;
using View = Autodesk.Revit.DB.View;

namespace EltaVio.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        /// <summary>
        /// Sets view name to prefix + name; returns false when the name finally on the view differs
        /// from prefix + name, or when naming throws.
        /// </summary>
        public bool SetViewName(View view,
                                string name,
                                string viewNamePrefix = "",
                                bool tryToSetOtherNameIfFailedToSetPassedOne = false,
                                bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    // Trying to set delivered or modified view name
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        // Prepare name
                        var tryName = name;

                        // Trailing digits are stripped so alternatives renumber the base, e.g.
                        // "Detail12" gives base "Detail"; the Length > 1 guard keeps at least one
                        // character, so the index below stays valid.
                        var onlyName = tryName;

                        // Bypasses the last digits
                        while (onlyName.Length > 1 &&
                               char.IsDigit(onlyName[onlyName.Length - 1])) 
                            onlyName = onlyName.Substring(0, onlyName.Length - 1);

                        // Generate up to 50 new view names and checks if it was set
                        for (int i = 1; i <= 50; i++) 
                        {
                            // A failed attempt that throws falls back to name + i with no space,
                            // e.g. "Detail12" then "Detail121", while a silent failure tries base
                            // + space + i, e.g. "Detail 1".
                            try
                            {
                                // Trying to set a new name for the view
                                view.SetViewName(viewNamePrefix + tryName);

                                // Checking if it was set
                                if (view.GetViewName() == viewNamePrefix +  tryName) 
                                    break;
                                
                                // Adding spaces and the end of the name – if it was not successful, but the name does not end with the space
                                if (onlyName[onlyName.Length - 1] != ' ') 
                                    onlyName = onlyName + " ";

                                // Preparing new name
                                tryName = onlyName + i;
                            }
                            catch
                            {
                                // Prepare next name if previous caused exception
                                tryName = name + i;
                            }
                        }
                    }
                    // Trying to set passed name without any changes 
                    else 
                    { 
                        view.SetViewName(viewNamePrefix + name);
                    }

                    // Checking if it was set
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        // Reached even when a numbered alternative was set, since the comparison
                        // is against the wanted name, so an alternative still counts as failure.
                        if (addErrorsToLog)
                        {
                            AssemblyErrorLoger.Log(ReportItemType.Error, view,
                                 String.Format(Resources.ML.SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed),
                                viewNamePrefix + name));             
                        }

                        return false;
                    }
                }
            }
            catch 
            { 
                // The name could not be set
                if (addErrorsToLog)
                {
                    AssemblyErrorLoger.Log(ReportItemType.Error, view,
                         String.Format(Resources.ML.SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed),
                        viewNamePrefix + name));
                }

                return false;
            }

            // Also reached for a null view or a blank prefix + name, so true does not prove the name
            // was set.
            return true;
        }
    }
}
