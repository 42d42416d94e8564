namespace ValreVio
{
    /// <summary>
    /// One combo box entry: Name is shown (DisplayMemberPath "Name"), ID is the value
    /// (SelectedValuePath "ID").
    /// </summary>
    public class ComboItem<TKey, TValue>
    {
        public TKey Name { get; set; }
        public TValue ID { get; set; }

        public ComboItem(TKey name, TValue id)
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
