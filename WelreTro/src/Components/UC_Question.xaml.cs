/*
 * Shows a question with an answer area that opens and closes. blnIsAction records whether
 * txtAnswer is open, and both the toggle method and InitCtrlState keep the flag, the text and the
 * height in step.
 */
namespace WelreTro.Components
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    /// <summary>
    /// 问题控件
    /// </summary>
    public partial class UC_Question : UserControl   
    {
        /// <summary>
        /// 是否展开答案
        /// </summary>
        private bool blnIsAction;

        /// <summary>
        /// 是否展开答案
        /// </summary>
        public bool BlnIsAction
        {
            // Setting BlnIsAction changes only the flag, not txtAnswer, so the next toggle acts on
            // the assigned value.
            get { return blnIsAction; }
            set { blnIsAction = value; }
        }

        /// <summary>
        /// 答案
        /// </summary>
        public string StrAnswer
        {
            get { return strAnswer; }
            set { strAnswer = value; }
        }

        /// <summary>
        /// 问题
        /// </summary>
        public string StrQuestion
        {
            get { return strQuestion; }
            set
            {
                // A new question appears in txtQuestion at once, while a new StrAnswer is shown
                // only on the next expand.
                strQuestion = value;
                this.txtQuestion.Text = strQuestion;
            }
        }

        /// <summary>
        /// 答案
        /// </summary>
        private string strAnswer = string.Empty;

        /// <summary>
        /// 问题
        /// </summary>
        private string strQuestion = string.Empty;

        public UC_Question()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent so that txtAnswer exists; the control starts
            // collapsed with the flag false.
            this.InitCtrlState();
        }

        /// <summary>
        /// 问题点击
        /// </summary>
        public void txtQuestion_MouseLeftButtonUpTest()
        {
            // Each call flips the state: when collapsed it shows strAnswer at height 160, and when
            // expanded it clears the text and sets the height to 0.
            if (!this.blnIsAction)
            {
                this.blnIsAction = true;
                this.txtAnswer.Text = this.strAnswer;
                this.txtAnswer.Height = 160;
            }
            else
            {
                this.blnIsAction = false;
                this.txtAnswer.Text = string.Empty;
                this.txtAnswer.Height = 0;
            }
        }

        /// <summary>
        /// 初始化控件状态
        /// </summary>
        public void InitCtrlState()
        {
            this.blnIsAction = false;
            this.txtAnswer.Text = string.Empty;
            this.txtAnswer.Height = 0;
        }
    }
}
