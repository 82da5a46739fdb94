/*
 * Supplies a nested class-reference object for the EFormSizeError exception, which records the
 * exception's runtime type handle and builds new instances with no arguments, with a message, or
 * with a message and an inner exception.
 */
namespace FormSize
{
	using System;
	using Borland.Delphi;


	[TUnitName("FormSize")]
	public partial class EFormSizeError : System.Exception
	{
		#region The class that implements the TClass

		/// <summary>
		/// This inner class is used to implement the Delphi class reference type
		/// </summary>
		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class c : Borland.Delphi.__na21253d601aa31a4612b438b 
		{
			/// <summary>
			/// Single shared instance, assigned by the static constructor before any member of c is
			/// used.
			/// </summary>
			public static c i;

			static c()
			{
                i = new c();
                // Runs EFormSizeError's static initialization, if it has not run yet, after i is
                // assigned.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EFormSizeError).TypeHandle);
			}

			public c()
			{
				FInstanceTypeHandle = typeof(EFormSizeError).TypeHandle; 
			}

			/// <summary>
			/// The three overloads match the exception's three constructors and return the new
			/// exception typed as object.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object result = new EFormSizeError();
				return result;
			}

			public virtual object __n44d8890f883820620ec58307(string message)
			{
				object result = new EFormSizeError( message);
				return result;
			}

			public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
			{
				object result = new EFormSizeError( message, innerException);
				return result;
			}
		}
		#endregion

	}
}
