// Stand-in for the Plugin.Connectivity (Xam.Plugin.Connectivity) package: the machine's real network state.
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
	public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);

	public class ConnectivityChangedEventArgs : EventArgs
	{
		public bool IsConnected { get; set; }
	}

	public interface IConnectivity
	{
		bool IsConnected { get; }

		event ConnectivityChangedEventHandler ConnectivityChanged;

		Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
	}
}

namespace Plugin.Connectivity
{
	/// <summary>
	/// Reports the machine's network state; a subclass may override IsConnected and raise
	/// OnConnectivityChanged to stand for another state.
	/// </summary>
	public class ConnectivityImplementation : IConnectivity
	{
		public ConnectivityImplementation()
		{
			NetworkChange.NetworkAvailabilityChanged += (sender, e) => OnConnectivityChanged(new ConnectivityChangedEventArgs { IsConnected = e.IsAvailable });
		}

		public virtual bool IsConnected => NetworkInterface.GetIsNetworkAvailable();

		public event ConnectivityChangedEventHandler ConnectivityChanged;

		protected virtual void OnConnectivityChanged(ConnectivityChangedEventArgs e)
		{
			ConnectivityChanged?.Invoke(this, e);
		}

		/// <summary>
		/// Tries a TCP connection to host:port within msTimeout; a URL given as host stands for its host.
		/// </summary>
		public virtual async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
		{
			if (Uri.TryCreate(host, UriKind.Absolute, out var uri) && !string.IsNullOrEmpty(uri.Host))
				host = uri.Host;
			try
			{
				using (var client = new TcpClient())
				{
					var connect = client.ConnectAsync(host, port);
					if (await Task.WhenAny(connect, Task.Delay(msTimeout)) != connect)
						return false;
					await connect;
					return client.Connected;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
	}

	public static class CrossConnectivity
	{
		static readonly Lazy<IConnectivity> implementation = new Lazy<IConnectivity>(() => new ConnectivityImplementation());

		public static IConnectivity Current => implementation.Value;
	}
}
