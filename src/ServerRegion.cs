/// <summary>
/// Each region is a separate bit, so NorthAmerica | Europe gives 3.
/// </summary>
public enum ServerRegion
{
	NorthAmerica = 1 << 0, //1
	Europe		 = 1 << 1 //2
}
