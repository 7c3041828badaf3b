namespace Assets.Source.Utilities
{
    /// <summary>
    /// Listens to events between subscribe and unsubscribe.
    /// </summary>
    public interface IMessaging
    {
        void subscribe();
        void unsubscribe();
    }
}
