/*
 * Industries with camelCase EnumMember strings for serialization, numbered implicitly from
 * Construction as 0 to Other as 13. Four multi-word members also carry a Display name, such as
 * Food and beverage, for showing to people. The remaining ten have no Display attribute here.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Quarevio.Server.Definitions.Settings
{
	public enum Industry
	{
		[EnumMember(Value = "construction")]
		Construction,
		[EnumMember(Value = "education")]
		Education,
		[EnumMember(Value = "engineering")]
		Engineering,
		[EnumMember(Value = "foodAndBeverage")]
		[Display(Name = "Food and beverage")]
		FoodAndBeverage,
		[EnumMember(Value = "financialServices")]
		[Display(Name = "Financial services")]
		FinancialServices,
		[EnumMember(Value = "healthcare")]
		Healthcare,
		[EnumMember(Value = "insurance")]
		Insurance,
		[EnumMember(Value = "manufacturing")]
		Manufacturing,
		[EnumMember(Value = "marketingAndSales")]
		[Display(Name = "Marketing and sales")]
		MarketingAndSales,
		[EnumMember(Value = "realEstate")]
		[Display(Name = "Real estate")]
		RealEstate,
		[EnumMember(Value = "retail")]
		Retail,
		[EnumMember(Value = "technology")]
		Technology,
		[EnumMember(Value = "telecommunications")]
		Telecommunications,
		[EnumMember(Value = "other")]
		Other
	}
}
