/// <summary>
/// Feature codes where Accounting is zero and each later value is a distinct power of two.
/// </summary>
public enum yApplicationFeature
{
	Accounting = 0,
	Customizing = 1,
	Manufacturing = 2,
	HR = 4,
	Restaurant = 8,
	Gym = 16,
	Assets = 32,
	Education = 64
}
