namespace SolteBex.TcpIp
{
    /// <summary>A parsed request: the number after FENRORA: and the data fields between it and TAIL.</summary>
    struct CmdInfo
    {
        public int CmdNumber;
        public string CmdData;
    }
}
