namespace cal
{
	/// <summary>
	/// One address book entry: the lower-case keywords that link a day item to it (explicit ones
	/// match anywhere in the item, the others whole words only) and the lines of its data.
	/// </summary>
	public class clsLinkedData
	{
		public string[] KeyWords = new string[0];
		public string[] ExplicitKeyWords = new string[0];
		public string[] LinkedData = new string[0];
	}
}
