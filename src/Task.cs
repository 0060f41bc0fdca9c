/*
 * Describes one unit of work as a TaskAction, such as a phone book sync or a view refresh, paired
 * with an untyped parameter array whose contents depend on the action.
 */
using System.Windows.Forms;

namespace FritzBox
{
    public class Task
    {
        public enum TaskAction
        {
            RefreshSession,
            SynchronizePhoneBook,
            LoadCallListItems,
            LoadVoiceBoxItems,
            UpdateGUIProperties,
            SynchronizeContactImages,
            CleanUpTempFiles,
            RefreshView
        }
        public TaskAction action;
        public object[] param;

        public Task(TaskAction action, object[] param)
        {
            this.action = action;
            this.param = param;
        }
    }
}
