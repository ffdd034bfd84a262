using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace FlashAirTool
{
	class StringManager
	{
		/// <summary>
		/// The resource base name is "&lt;assembly name&gt;.Resource"; renaming the assembly or the
		/// resource file breaks every lookup.
		/// </summary>
		static Assembly m_asm = System.Reflection.Assembly.GetExecutingAssembly();
		static ResourceManager m_resMgr = new ResourceManager(m_asm.GetName().Name + ".Resource", m_asm);

		/// <summary>
		/// Gets the message string.
		/// the setting is based on language setting in Windows.
		/// </summary>
		/// <param name="id">Message ID</param>
		/// <returns>Message String</returns>
		public static string GetMessage( string id )
		{
			// Uses the thread's CurrentUICulture, which Main sets from the installed language
			// folders; an unknown id returns null.
			return m_resMgr.GetString( id );
		}
	}
}
