/*
 * A fixed notes window whose text and layout come from InitializeComponent.
 */
using System.Windows.Forms;

namespace SygicMaps
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
