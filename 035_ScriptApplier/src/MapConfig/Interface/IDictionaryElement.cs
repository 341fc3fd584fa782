namespace ScriptApplier.MapConfig.Interface
{
    /// <summary>
    /// One row of a script inventory: the folder (instance) it belongs to, the script file and its run order.
    /// </summary>
    public interface IDictionaryElement
    {
        string Instance { get; set; }
        string SpName { get; set; }
        int Order { get; set; }
    }
}
