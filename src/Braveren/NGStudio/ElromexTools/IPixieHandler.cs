using Braveren.AppFramework;
using System;

namespace Braveren.NGStudio.ElromexTools
{
	/// <summary>
	/// Interface for Pixie communication
	/// </summary>
	public interface IPixieHandler : IPublicInterface
	{
		/// <summary>
		/// Report a message to user. Message can be queued or directly shown. 
		/// Does not return until Pixie dialog is being closed.
		/// </summary>
		/// <param name="pixieType">Report type</param>
		/// <param name="PixieText">Report text. When in doubt, please use only plain text.</param>
		PixieModalResponse Report(PixieType pixieType, String PixieText);

		/// <summary>
		/// Use when blocking is needed (in case loading XML blocks user operations)
		/// </summary>
		void EnableModal(bool bEnable);

		/// <summary>
		/// Get string presentation of current SKU
		/// </summary>
		bool GetSKUbyName(out String sName);

		/// <summary>
		/// Get trial days left
		/// </summary>
		bool GetTrialDays(out String sDays);

		/// <summary>
		/// Get end date of beta period
		/// </summary>
		bool GetBetaPeriod(out String sDate);

		/// <summary>
		/// What license type is active
		/// </summary>
		bool GetPixieSKUCode(out PixieSKUCode Code);

		/// <summary>
		/// Is the given feature available on current license
		/// </summary>
		bool IsFeatureEnabled(PixieFeatureenum f);

		/// <summary>
		/// Get current license type.
		/// </summary>
		bool GetSKU(out int isku);
	}
}
