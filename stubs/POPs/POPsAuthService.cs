// Stand-in for POPsAuthService.Models (the result of a remote SQL command run for Certify).
using System.Data;

namespace POPsAuthService.Models
{
    public class RemoteSQL
    {
        public DataTable dtResult { get; set; }
        public DataSet DataSet { get; set; }
        public int RowsEffected { get; set; }
        public string Error { get; set; }
    }
}
