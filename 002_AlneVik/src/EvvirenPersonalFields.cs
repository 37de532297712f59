/*
 * Gathers personal-field records into a list, adding one only when its RequestId equals the id
 * given at construction; records for other requests are dropped.
 */
namespace AlneVik
{
	/// <summary>
	/// List of personalfields
	/// </summary>
	public class EvvirenPersonalFields : System.Collections.Generic.List<EvvirenPersonalField>
	{
		private int requestId;
		
		internal EvvirenPersonalFields(int requestId) {
			this.requestId = requestId;
		}
		
		internal void AddPersonalFieldIfMatch(object s, ref PersonalFieldRecord pfld) {
			if (pfld.RequestId == this.requestId) {
				EvvirenPersonalField f = new EvvirenPersonalField(pfld);
				this.Add(f);
			}
		}
	}
}
