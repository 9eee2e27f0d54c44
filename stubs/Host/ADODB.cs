// Stand-in for ADODB.Connection, the ADO connection the host hands over (COM doesn't run here).
namespace ADODB
{
	public class Connection
	{
		public string ConnectionString { get; set; }
	}
}
