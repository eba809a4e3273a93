/*
 * Contract for each page: refresh from the device and report unsaved edits.
 */
namespace YFGW510Tool
{
    public interface IUCPage
    {
        int UpdateGUI();
        bool CheckAllDataSaved();
    }
}
