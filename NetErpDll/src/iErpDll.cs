namespace NetErpDll
{
    /// <summary>
    /// What the rebuild of the common routines needs from the library: the back end and the
    /// calls that run SQL and create routines on the server.
    /// </summary>
    public interface iErpDll
    {
        string BackEnd { get; }
        void ExecuteNon(string sql);
        void CreateFunction(string name, string text);
        void CreateProcedure(string name, string text);
    }
}
