namespace digiNotes.Manager
{
    /// <summary>
    /// called when hosts are added to or removed from the addressbook
    /// </summary>
    public delegate void AddressBookChangedDelegate();
}
