namespace Talrelor.ACQUITY
{
	/// <summary>
	/// Base class for common-to-both-channels QSM Startup configuration.
	/// </summary>
	public abstract class rQSMStartupSettingsBase : SysStartupSettings2
	{
		protected string configName;

		/// <summary>
		/// Current parameters of the system.
		/// </summary>
		public rQSMStartupParameters parameters = new rQSMStartupParameters();

		/// <summary>
		/// Default parameters, restorable by the user.
		/// </summary>
		public rQSMStartupParameters defaults = new rQSMStartupParameters();

		private rQSMStartupSettingsBase() : base(false, false) {}
		protected rQSMStartupSettingsBase(bool _isAMT, bool _isShutdown, string _configName) : base(_isAMT, _isShutdown)
		{
			configName = _configName;
		}
		public override void SetDefaults()
		{
			parameters.Set(defaults.ToString());
		}
		public override void SetNanoDefaults()
		{
		}
		public override void Set(string xml)
		{
			parameters.Set(xml);
		}
		public override string ToString()
		{
			return parameters.ToString();
		}
		public override string ConfigName
		{
			get
			{
				return configName;
			}
		}
	}
}
