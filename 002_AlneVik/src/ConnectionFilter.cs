using System;
using System.Collections.Generic;

internal class ConnectionEventArgs : EventArgs
{
	private bool reconnecting;

	public ConnectionEventArgs(bool reconnecting)
	{
		this.reconnecting = reconnecting;
	}

	public bool Reconnecting
	{
		get
		{
			return this.reconnecting;
		}
	}
}

/// <summary>
/// A filter of a <see cref="TcpConnection"/>: bytes received are fed in with <c>Receive</c>,
/// <c>PacketCount</c> counts the whole packets waiting, <c>TakePacket</c> takes one, and <c>Wrap</c> wraps an outgoing packet.
/// </summary>
internal abstract class ConnectionFilter
{
	protected Queue<byte[]> packets = new Queue<byte[]>();

	public abstract void Receive(ref byte[] data, int length);

	public abstract byte[] Wrap(ref byte[] data);

	public int PacketCount
	{
		get
		{
			return this.packets.Count;
		}
	}

	public byte[] TakePacket()
	{
		return this.packets.Dequeue();
	}
}

/// <summary>
/// The filter on the wire: every record is sent behind its length (4 bytes, network order),
/// and the received stream is cut into whole records again.
/// </summary>
internal class LengthPrefixFilter : ConnectionFilter
{
	private List<byte> pending = new List<byte>();

	public override void Receive(ref byte[] data, int length)
	{
		for (int i = 0; i < length; i++)
		{
			this.pending.Add(data[i]);
		}
		while (this.pending.Count >= 4)
		{
			int size = IntValue.SwapEndian(BitConverter.ToInt32(this.pending.GetRange(0, 4).ToArray(), 0));
			if (this.pending.Count < 4 + size)
			{
				break;
			}
			this.packets.Enqueue(this.pending.GetRange(4, size).ToArray());
			this.pending.RemoveRange(0, 4 + size);
		}
	}

	public override byte[] Wrap(ref byte[] data)
	{
		byte[] array = new byte[data.Length + 4];
		BitConverter.GetBytes(IntValue.SwapEndian(data.Length)).CopyTo(array, 0);
		data.CopyTo(array, 4);
		return array;
	}
}

/// <summary>
/// Passes whole records on and drops the empty packets a peer sends to keep the line alive.
/// </summary>
internal class KeepAliveFilter : ConnectionFilter
{
	public override void Receive(ref byte[] data, int length)
	{
		if (length > 0)
		{
			byte[] array = new byte[length];
			Array.Copy(data, array, length);
			this.packets.Enqueue(array);
		}
	}

	public override byte[] Wrap(ref byte[] data)
	{
		return data;
	}
}
