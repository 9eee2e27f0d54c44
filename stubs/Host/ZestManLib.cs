// Stand-in for the host's ZestManLib: the custom-report plug-in interface of Subiekt GT.
namespace ZestManLib
{
	public interface IZestawienieComDane
	{
		object Connection { get; }
	}
	
	public interface IZestawienieWlasne
	{
		string Nazwa { get; }
		string Opis { get; }
		int Programy { get; }
		void Wykonaj(IZestawienieComDane pZestawienieComDane);
	}
}
