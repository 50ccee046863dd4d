using System;
using System.Windows.Forms;

namespace ParticleOptimizer
{
    // What the main form hands its events to (ApplicationCore).
    public interface IParticleOptimizerUIManager
    {
        void Register_Main_Form(MainForm main_form);
        void Main_Form_Activated(object sender, EventArgs e);
        void Main_Form_Closing(object sender, FormClosingEventArgs e);
        void Main_Form_Resize(object sender, EventArgs e);
        void Scan_Button_Click(object sender, EventArgs e);
        void Browse_Button_Click(object sender, EventArgs e);
        void Save_Button_Click(object sender, EventArgs e);
        void Save_All_Button_Click(object sender, EventArgs e);
        void Auto_Checkout_Check_Box_Click(object sender, EventArgs e);
        void Preview_Button_Changed(object sender, EventArgs e);
        void Convert_To_Heat_Button_Click(object sender, EventArgs e);
    }
}
