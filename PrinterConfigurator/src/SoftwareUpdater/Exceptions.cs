/*
 * Three exception types, for firmware, bootloader and general updates; each message constructor
 * prefixes the text with the kind of update that failed.
 */
using System;

namespace PrinterConfigurator.SoftwareUpdater
{
	internal class FirmwareUpdateException : Exception
	{
		public FirmwareUpdateException() : base()
		{
		}

		public FirmwareUpdateException(string msg) : base($"Firmware update failed: {msg}")
		{
		}
	}

	internal class BootloaderUpdateException : Exception
	{
		public BootloaderUpdateException() : base()
		{
		}

		public BootloaderUpdateException(string msg) : base($"Bootloader update failed: {msg}")
		{
		}
	}

	internal class UpdateException : Exception
	{
		public UpdateException() : base()
		{
		}

		public UpdateException(string msg) : base($"Update failed: {msg}")
		{
		}
	}
}
