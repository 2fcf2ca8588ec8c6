namespace Class_Language
{
    public enum Stored_Language
    {
        Deutsch = 0,
        English = 1,
        // ReSharper disable InconsistentNaming
        Österreich = 2,
        Français = 3,
        // ReSharper restore InconsistentNaming
    }
}
