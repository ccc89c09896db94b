/*
 * Keeps back and forward stacks of visited locations around a current one. Going to the top of
 * either stack pops it and pushes the old current location onto the other stack. Any other
 * location pushes the old current location onto the back stack and clears the forward stack. The
 * Can and Get methods only inspect or prune the stack tops, and usePlainPaths decides whether
 * locations are compared as plain strings or as absolute URIs.
 */
using System;
using System.Collections;
using System.IO;

internal sealed class NavigationHistory
{
	private Stack backStack;

	private Stack forwardStack;

	private string currentLocation = string.Empty;

	/// <summary>
	/// Set through SetUseAbsoluteUri. When false, stack tops must parse as absolute URIs and
	/// Navigate compares locations by URI path.
	/// </summary>
	private bool usePlainPaths;

	internal NavigationHistory()
	{
		this.backStack = new Stack(10);
		this.forwardStack = new Stack(10);
	}

	internal bool CanGoBack()
	{
		try
		{
			if (this.backStack.Count == 0)
			{
				return false;
			}
			string location = Convert.ToString(this.backStack.Peek());
			// In URI mode the Uri constructor throws on an empty or relative string, and the catch
			// turns that into false. So the empty string pushed by the first Navigate never counts
			// as a back step in either mode.
			if (!this.usePlainPaths)
			{
				new Uri(location);
				return true;
			}
			return location != string.Empty;
		}
		catch
		{
			return false;
		}
	}

	internal bool CanGoForward()
	{
		try
		{
			if (this.forwardStack.Count == 0)
			{
				return false;
			}
			string location = Convert.ToString(this.forwardStack.Peek());
			if (!this.usePlainPaths)
			{
				new Uri(location);
				return true;
			}
			return location != string.Empty;
		}
		catch
		{
			return false;
		}
	}

	internal void SetUseAbsoluteUri(bool value)
	{
		this.usePlainPaths = value;
	}

	/// <summary>
	/// This mutates the stack. Top entries whose folder no longer exists under AppHelper.GetDecksFolder() are
	/// popped until one exists or the stack is empty, which returns empty.
	/// </summary>
	internal string GetBackLocation()
	{
		try
		{
			if (this.backStack.Count > 0)
			{
				string location = Convert.ToString(this.backStack.Peek());
				string fullPath = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar + location;
				while (!Directory.Exists(fullPath) && this.backStack.Count > 0)
				{
					location = string.Empty;
					this.backStack.Pop();
					if (this.backStack.Count > 0)
					{
						location = Convert.ToString(this.backStack.Peek());
						fullPath = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar + location;
					}
				}
				return location;
			}
			return string.Empty;
		}
		catch
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Works like GetBackLocation on the forward stack, popping tops whose folder under the decks
	/// folder is missing.
	/// </summary>
	internal string GetForwardLocation()
	{
		try
		{
			if (this.forwardStack.Count > 0)
			{
				string location = Convert.ToString(this.forwardStack.Peek());
				string fullPath = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar + location;
				while (!Directory.Exists(fullPath) && this.forwardStack.Count > 0)
				{
					location = string.Empty;
					this.forwardStack.Pop();
					if (this.forwardStack.Count > 0)
					{
						location = Convert.ToString(this.forwardStack.Peek());
						fullPath = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar + location;
					}
				}
				return location;
			}
			return string.Empty;
		}
		catch
		{
			return string.Empty;
		}
	}

	internal void Navigate(string location)
	{
		if (this.currentLocation != string.Empty)
		{
			if (!this.usePlainPaths)
			{
				Uri uri = new Uri(location);
				Uri currentUri = new Uri(this.currentLocation);
				if (uri.AbsolutePath == currentUri.AbsolutePath)
				{
					return;
				}
			}
			else if (location == this.currentLocation)
			{
				return;
			}
		}
		// Both calls may pop stale entries before the comparison, so a location whose folder has
		// vanished is treated as a new one.
		string forwardLocation = this.GetForwardLocation();
		string backLocation = this.GetBackLocation();
		if (location == forwardLocation)
		{
			try
			{
				this.forwardStack.Pop();
				this.backStack.Push(this.currentLocation);
			}
			catch
			{
			}
		}
		else if (location == backLocation)
		{
			try
			{
				this.backStack.Pop();
				this.forwardStack.Push(this.currentLocation);
			}
			catch
			{
			}
		}
		else
		{
			try
			{
				this.backStack.Push(this.currentLocation);
				this.forwardStack.Clear();
			}
			catch
			{
			}
		}
		this.currentLocation = location;
	}
}
