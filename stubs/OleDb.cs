// Stand-in for System.Data.OleDb, which Mono does not implement: each call is handed to
// System.Data.Odbc (unixODBC with the MariaDB driver). Only the members that the site calls.
using System.Data.Odbc;

namespace System.Data.OleDb
{
    public class OleDbException : Exception
    {
        public OleDbException(OdbcException e) : base(e.Message, e) { }
        internal static T Run<T>(Func<T> f)
        {
            try { return f(); }
            catch (OdbcException e) { throw new OleDbException(e); }
        }
    }

    public class OleDbConnection
    {
        internal OdbcConnection mConn;
        /// <summary>
        /// The string reaches ODBC as given, so it must be an ODBC connection string, whereas the
        /// real OleDbConnection requires a Provider keyword.
        /// </summary>
        public OleDbConnection(string vConn) { mConn = new OdbcConnection(vConn); }
        public void Open() { OleDbException.Run(() => { mConn.Open(); return 0; }); }
        public void Close() { mConn.Close(); }
    }

    public class OleDbCommand
    {
        private OdbcCommand mComm;
        public OleDbCommand(string vSql, OleDbConnection vConn) { mComm = new OdbcCommand(vSql, vConn.mConn); }
        public OdbcParameterCollection Parameters { get { return mComm.Parameters; } }
        public OleDbDataReader ExecuteReader() { return new OleDbDataReader { mReader = OleDbException.Run(mComm.ExecuteReader) }; }
        public int ExecuteNonQuery() { return OleDbException.Run(mComm.ExecuteNonQuery); }
    }

    public class OleDbDataReader
    {
        internal OdbcDataReader mReader;
        public bool Read() { return OleDbException.Run(mReader.Read); }
        public void Close() { mReader.Close(); }
        public object this[string vName] { get { return mReader[vName]; } }
    }
}
