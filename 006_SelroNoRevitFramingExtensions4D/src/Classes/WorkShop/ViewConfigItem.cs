/*
 * Renames a Revit view to a prefix plus a name, and logs an error through the assembly error
 * logger when the view does not end up with that name. In retry mode it makes up to fifty attempts
 * with numbered variants of the name, keeping the prefix, and stops once the view reports the name
 * it was just given. The outer try turns any exception into a logged false result.
 */
using System.Text;
using Autodesk.Revit.DB;
using SelroNo.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using SelroNo.WorkshopDrawings.Assembly.Log;
using SelroNo.Revit.FramingExtensions4D.Resources.ML;
using SelroNo.ElementUtils;

namespace SelroNo.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// Keeps no fields, so one instance can rename any number of views.
    /// </summary>
    public class ViewConfigItem
    {
        /// <summary>
        /// Returns false when the view ends up not named prefix + name, or when an exception
        /// reaches the outer catch. A null view or a blank combined name still returns true.
        /// </summary>
        public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        var newViewName = name;

                        var temp = newViewName;
                        
                        // Strips trailing digits so that variants are built from the stem, e.g.
                        // "Detail3" gives "Detail" and later "Detail 1", "Detail 2".
                        while (temp.Length > 0 && char.IsDigit(temp[temp.Length - 1]))
                        {
                            temp = temp.Substring(0, temp.Length - 1);
                        }
                        

                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + newViewName);

                                // The name is read back because only the read-back value shows
                                // whether the requested name took effect.
                                if (view.GetViewName() == viewNamePrefix + newViewName) break;
                                else
                                {
                                    // Keeps exactly one space between stem and counter; temp keeps
                                    // the added space, and for "Section 12" the stem "Section "
                                    // already ends in one.
                                    if (temp[temp.Length - 1] != ' ')
                                    {
                                        temp = temp + " ";
                                    }
                                    newViewName = temp + i.ToString();
                                }

                            }
                            catch
                            {
                                // When the setter throws, the next attempt uses the unstripped
                                // name with the counter glued on, e.g. "Detail3" becomes
                                // "Detail31".
                                newViewName = name + i.ToString();
                            }
                        }
                    }
                    else
                    {
                        view.SetViewName(viewNamePrefix + name);
                    }

                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                        {
                            AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        }

                        return false;
                    }
                }
            }
            catch
            {
                if (addErrorsToLog)
                {
                    AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                }

                return false;
            }

            return true;
        }
    }
}
