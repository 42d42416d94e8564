namespace ValreVio
{
    /// <summary>
    /// One combo box entry: Name is shown (DisplayMemberPath "Name"), ID is the value
    /// (SelectedValuePath "ID").
    /// </summary>
    public class ComboItem<TName, TId>
    {
        public TName Name { get; set; }
        public TId ID { get; set; }

        public ComboItem(TName name, TId id)
        {
            Name = name;
            ID = id;
        }

        /// <summary>
        /// Shown while the combo box has no DisplayMemberPath yet.
        /// </summary>
        public override string ToString()
        {
            return Name == null ? "" : Name.ToString();
        }
    }
}
