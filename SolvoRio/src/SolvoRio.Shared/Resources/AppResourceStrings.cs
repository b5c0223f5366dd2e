/*
 * A fixed set of French interface labels. The constructor is private and the class sealed, so the
 * seven static instances are the only values, and ToStringValue gives the text each one was made
 * with.
 */
namespace SolvoRio.Shared.Resources
{
	public sealed class AppResourceStrings
	{
		public static readonly AppResourceStrings General = new("Général");
		public static readonly AppResourceStrings FrequentlyAskedQuestions = new("FAQ");
		public static readonly AppResourceStrings Partners = new("Partenaires");
		public static readonly AppResourceStrings ContactUs = new("Nous joindre");
		public static readonly AppResourceStrings Website = new("Site web");
		public static readonly AppResourceStrings About = new("À propos");
		public static readonly AppResourceStrings Credits = new("Crédits");

		private readonly string Value;

		private AppResourceStrings(string value)
		{
			Value = value;
		}

		public string ToStringValue() => Value;
	}
}
