/*
 * Empty marker attribute with no members; it tags query and command classes such as GetUserQuery.
 */
namespace VALDATRO.Mobile.Common.Features.Security
{
	using System;
	
	public class ApiAttribute : Attribute
	{
	}
}
