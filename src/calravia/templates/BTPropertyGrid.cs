namespace calravia.templates
{
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// Base of the template property grids: a grid for one node, drawn through TiDrawManager.
    /// </summary>
    public abstract class BTPropertyGrid : PropertyGrid
    {
        /// <summary>
        /// Creates the grid of a node.
        /// </summary>
        /// <param name="nodeName">Name of the node, the grid's name.</param>
        protected BTPropertyGrid(string nodeName)
        {
            Name = nodeName;
            DrawManager = new TiDrawManager();
        }

        /// <summary>
        /// Root category of the grid.
        /// </summary>
        public PropertyEnumerator RootEnum { get; protected set; }

        /// <summary>
        /// Id of the property being appended.
        /// </summary>
        protected int Id { get; set; }

        /// <summary>
        /// Sets the data the grid shows.
        /// </summary>
        /// <param name="data">Data.</param>
        public abstract void SetData(object data);

        /// <summary>
        /// Builds the grid's rows under a root category with the node's label.
        /// </summary>
        /// <param name="nodeLabel">Label of the node.</param>
        public abstract void Draw(string nodeLabel);

        /// <summary>
        /// Checks the data in the grid.
        /// </summary>
        /// <returns>Whether the data is valid.</returns>
        public abstract bool CheckValidity();
    }
}
