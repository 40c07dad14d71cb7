using System;
using System.Windows.Forms;

namespace ParagraphFormatter
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }
    }
}
