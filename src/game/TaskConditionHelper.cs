/*
 * Puts a template string into a text field and substitutes the progress0 and progress2 variables
 * only when the template mentions them, flushing afterwards.
 */
using UnityEngine;
using FairyGUI;

namespace game {
    /// <summary>
    /// 描述和前往的扩展
    /// </summary>
    public class TaskConditionHelper {
        public static void ChangeTaskTaskCondition(GTextField  textField,int progress0,string progress2,string content) {
            // A null template leaves the field's current text untouched.
            if (null == content) return;
            textField.text = content;
            if (content.Contains("progress0") && content.Contains("progress2")) {
                textField.SetVar("progress0", progress0.ToString()).SetVar("progress2", progress2).FlushVars();
            } else if (content.Contains("progress0") && !content.Contains("progress2")) {
                textField.SetVar("progress0", progress0.ToString()).FlushVars();
            } else if (!content.Contains("progress0") && content.Contains("progress2")) {
                textField.SetVar("progress2", progress2).FlushVars();
            }
        }
    }
}
