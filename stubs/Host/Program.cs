// Stand-in for the Subiekt GT host: loads the plug-in assembly named on the command line and starts it
// on a connection string given as the second argument or in the environment variable GKB_CONNECTION.
using System;
using System.Linq;
using System.Reflection;
using ZestManLib;

namespace Host
{
	public class ZestawienieComDane : IZestawienieComDane
	{
		public object Connection { get; set; }
	}
	
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Type type = Assembly.LoadFrom(args[0]).GetTypes().First(t => typeof(IZestawienieWlasne).IsAssignableFrom(t));
			IZestawienieWlasne zestawienie = (IZestawienieWlasne)Activator.CreateInstance(type);
			Console.WriteLine(zestawienie.Nazwa);
			Console.WriteLine(zestawienie.Opis);
			
			string connectionString = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("GKB_CONNECTION");
			zestawienie.Wykonaj(new ZestawienieComDane { Connection = new ADODB.Connection { ConnectionString = connectionString } });
		}
	}
}
