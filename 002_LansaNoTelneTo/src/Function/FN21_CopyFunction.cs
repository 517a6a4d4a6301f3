/*
 * Runs the File, Edit, Copy menu command by calling the base class's shared copy-or-cut routine
 * with false; any extra arguments are ignored.
 */
namespace LansaNo.TelneTo.Function
{
    using LansaNo.TelneTo.Forms;

    /// <summary>
    /// [F](File)->[E](Edit)->[C](Copy)
    /// </summary>
    public class FN21_CopyFunction : FN00_FunctionBase
    {
        public FN21_CopyFunction()
            : base()
        {
        }

        public override FunctionResult Execute(UI01_MainForm mainForm, params object[] args)
        {
            return this.CopyOrCut(mainForm, false);
        }
    }
}
