namespace calravia.BTTemplate
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using calravia.templates;
    using VisualHint.SmartPropertyGrid;
    
    /// <summary>
    /// Example property grid.
    /// </summary>
    class TestPropertyGrid : BTPropertyGrid
    {
        public TestPropertyGrid(string nodeName):base(nodeName)
        {
            //Nothing To Do.
        }

        /// <summary>
        /// Set Data.
        /// </summary>
        /// <param name="data"></param>
        public override void SetData(object data)
        {
        }
        
        /// <summary>
        /// Draw.
        /// </summary>
        /// <param name="nodeLabel"></param>
        public override void Draw(string nodeLabel)
        {
            // The grid is rebuilt on every call, so previous properties are dropped first.
            Clear();

            //Root category.
            RootEnum = AppendRootCategory(-1, nodeLabel);
            RootEnum.Property.Comment = string.Empty;

            //Define UI Control.
            Id = 1;
            PropertyEnumerator enumProp;
            // Each property is appended under the root with the Id assigned just above it, and Ids
            // 1 to 3 must stay distinct.
            enumProp = AppendManagedProperty(RootEnum, Id, "Test button", typeof(string), "192.168.1.1", "comment1");
            // "OK" and "KO" are the tag strings TiDrawManager compares to choose label and
            // background colours.
            enumProp.Property.Tag = "OK";
            enumProp.Property.Feel = GetRegisteredFeel("button");

            //Define UI Masked Control.
            Id = 2;
            enumProp = AppendManagedProperty(RootEnum, Id, "Test mask", typeof(string), "12345", "comment2");
            enumProp.Property.Tag = "OK";
            enumProp.Property.Feel = GetRegisteredFeel("maskededit");
            enumProp.Property.Value.Look = new PropertyMaskedEditLook("999999999", ' ');

            // in error            
            Id = 3;
            enumProp = AppendManagedProperty(RootEnum, Id, "Test mask error", typeof(string), "66666", "comment3");
            // Tagged "KO" so that this entry is drawn in the error style, unlike the "OK" entry
            // above it.
            enumProp.Property.Tag = "KO";
            enumProp.Property.Feel = GetRegisteredFeel("maskededit");
            enumProp.Property.Value.Look = new PropertyMaskedEditLook("999999999", ' ');
        }

        /// <summary>
        /// On Property Changed.
        /// </summary>
        /// <param name="e">Propeties to notify.</param>
        protected override void OnPropertyChanged(VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
        {
        }
        
        /// <summary>
        /// On Property Button Clicked.
        /// </summary>
        /// <param name="e">Property Button Clicked Event Args</param>
        protected override void OnPropertyButtonClicked(PropertyButtonClickedEventArgs e)
        {
            //Nothing to do.
        }

        /// <summary>
        /// Check Data In Controls.
        /// </summary>
        /// <returns>If the data is valid or not.</returns>
        public override bool CheckValidity()
        {
            // for test purpose only -> returning always true
            return true;
        }
    }
}
