/*
 * Declares three event argument types that derive from EventArgs and carry no data.
 */
using System;

namespace FEXtoDWX
{
	public class ConversionDWXEventArgs : EventArgs
	{
	}

	public class ConversionElapsedTimeEventArgs : EventArgs
	{
	}

	public class ConversionProgressEventArgs : EventArgs
	{
	}
}
