namespace AlneVik
{
	/// <summary>
	/// List of personalfields
	/// </summary>
	public class EvvirenPersonalFields : System.Collections.Generic.List<EvvirenPersonalField>
	{
		private int langId;
		
		internal EvvirenPersonalFields(int langId) {
			this.langId = langId;
		}
		
		internal void AddPersonalFieldIfMatch(object s, ref PersonalFieldRecord pfld) {
			if (pfld.dww == this.langId) {
				EvvirenPersonalField f = new EvvirenPersonalField(pfld);
				this.Add(f);
			}
		}
	}
}
