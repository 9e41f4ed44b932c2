// Stand-in for the wrapper runtime's (namespace Vcl) staging slot: one value held while no native
// object exists, and whether it was ever set.
namespace Vcl
{
	public struct VclTmpStorage<T>
	{
		T m_Value;
		bool m_Assigned;

		public void Set( T value )
		{
			m_Value = value;
			m_Assigned = true;
		}

		public T Get() { return m_Value; }

		public bool IsAssigned() { return m_Assigned; }
	}
}
