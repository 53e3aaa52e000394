namespace SQA_Vision_Restore
{
    /// <summary>
    /// The steps of a restore, in the order they are launched.
    /// </summary>
    public enum RESTORE_STEPS
    {
        CLOSE_DATABASE,
        UNZIP_BACKUP,
        OPEN_DATABASE
    }
}
