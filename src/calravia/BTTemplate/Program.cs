namespace calravia.BTTemplate
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the example grid in a window.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Draws a TestPropertyGrid for a node label: the first argument, else "Test node".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            TestPropertyGrid grid = new TestPropertyGrid("TestNode");
            grid.Dock = DockStyle.Fill;
            grid.Draw(args.Length > 0 ? args[0] : "Test node");
            Form form = new Form();
            form.Text = "BTTemplate";
            form.Controls.Add(grid);
            Application.Run(form);
        }
    }
}
