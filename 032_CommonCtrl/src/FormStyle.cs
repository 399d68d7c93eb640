namespace CommonCtrl
{
    /// <summary>
    /// Look of the forms, passed along with the adapter files the step editor saves.
    /// </summary>
    public enum FormStyle
    {
        SkinMac
    }
}
