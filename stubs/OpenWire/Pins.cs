// Stand-in for the OpenWire pin library: pins named on their owner component, registered and
// deleted, and connected source to sinks (state pins to each other) so that a program can wire
// components. A pin is known by its owner and name, so a pin that a component builds anew keeps
// the connections of the one it replaces. No data flows through the stand-in's pins.
using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenWire.Proxy
{
	public class Pin : IDisposable
	{
		static readonly object s_Lock = new object();
		static readonly List<Pin> s_Registered = new List<Pin>();
		static readonly List<Pin[]> s_Links = new List<Pin[]>();

		public object Owner { get; private set; }
		public string Name { get; private set; }

		protected Pin( object owner, string name, Pin other )
		{
			Owner = owner;
			Name = name;
			if( other != null )
				foreach( Pin pin in other.Connections )
					Link( this, pin );
		}

		bool Same( Pin pin ) { return pin.Owner == Owner && pin.Name == Name; }

		/// <summary>The registered pin that stands for the same owner and name, else the pin itself.</summary>
		static Pin Current( Pin pin )
		{
			return s_Registered.LastOrDefault( pin.Same ) ?? pin;
		}

		public static void OWPinRegister( Pin pin )
		{
			lock( s_Lock )
				if( pin != null && ! s_Registered.Contains( pin ) )
					s_Registered.Add( pin );
		}

		/// <summary>Unregisters the pin and drops its connections.</summary>
		public static void OWPinDeleted( Pin pin )
		{
			lock( s_Lock )
			{
				if( pin == null || ! s_Registered.Remove( pin ) )
					return;

				s_Registered.RemoveAll( pin.Same );
				s_Links.RemoveAll( link => pin.Same( link[ 0 ] ) || pin.Same( link[ 1 ] ) );
			}
		}

		public bool IsRegistered
		{
			get { lock( s_Lock ) return s_Registered.Contains( this ); }
		}

		public Pin[] Connections
		{
			get
			{
				lock( s_Lock )
					return s_Links.Where( link => Same( link[ 0 ] ) || Same( link[ 1 ] ) )
						.Select( link => Current( Same( link[ 0 ] ) ? link[ 1 ] : link[ 0 ] ) ).ToArray();
			}
		}

		public bool IsConnectedTo( Pin pin ) { return Connections.Any( pin.Same ); }

		protected static void Link( Pin a, Pin b )
		{
			lock( s_Lock )
				if( ! a.IsConnectedTo( b ) )
					s_Links.Add( new[] { a, b } );
		}

		public void Disconnect( Pin pin )
		{
			lock( s_Lock )
				s_Links.RemoveAll( link => ( Same( link[ 0 ] ) && pin.Same( link[ 1 ] ) ) || ( Same( link[ 1 ] ) && pin.Same( link[ 0 ] ) ) );
		}

		public void Dispose() { OWPinDeleted( this ); }
	}

	public class SourcePin : Pin
	{
		public SourcePin( object owner, string name ) : base( owner, name, null ) { }

		public SourcePin( object owner, string name, SourcePin other ) : base( owner, name, other ) { }

		public void Connect( SinkPin sink ) { sink.Connect( this ); }
	}

	public class SinkPin : Pin
	{
		public SinkPin( object owner, string name ) : base( owner, name, null ) { }

		public SinkPin( object owner, string name, SinkPin other ) : base( owner, name, other ) { }

		/// <summary>A sink takes data from one source at most.</summary>
		public void Connect( SourcePin source )
		{
			foreach( Pin pin in Connections )
				Disconnect( pin );

			Link( source, this );
		}
	}

	public class StatePin : Pin
	{
		public StatePin( object owner, string name ) : base( owner, name, null ) { }

		public StatePin( object owner, string name, StatePin other ) : base( owner, name, other ) { }

		public void Connect( StatePin pin ) { Link( this, pin ); }
	}
}
