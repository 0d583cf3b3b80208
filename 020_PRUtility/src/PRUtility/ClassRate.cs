/*
 * Plain data holder pairing a regular rate and an overtime pay amount with a flag; the properties
 * store whatever is set, without validation.
 */
namespace PRUtility
{
	class ClassRate
	{
		private double _regularRate;
		private double _overtimePay;
		private bool _hasRegularPay;

		public double RegularRate
		{
			get { return _regularRate; }
			set { _regularRate = value; }
		}
		public double OvertimePay
		{
			get { return _overtimePay; }
			set { _overtimePay = value; }
		}
		public bool HasRegularPay
		{
			get { return _hasRegularPay; }
			set { _hasRegularPay = value; }
		}
	}
}
