namespace cal
{
	/// <summary>
	/// One line of anniversaries.txt. The file has the same "M/D/Y description" form as
	/// birthdays.txt, so an anniversary holds the same fields.
	/// </summary>
	public class clsAnniversary : clsBirthday
	{
	}
}
