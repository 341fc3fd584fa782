/*
 * Install tools find this installer through RunInstaller; the designer part defines its
 * installers.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace Dalriren
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}
