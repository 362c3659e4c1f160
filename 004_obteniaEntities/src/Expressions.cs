using System;
using System.Collections;

namespace obtenia.Entities
{
	/// <summary>
	/// Strongly typed class for expression collection
	/// </summary>
	public sealed class Expressions : CollectionBase
	{
		/// <summary>
		/// Loads the expression collection on the basis of the filter criterion specified
		/// </summary>
		/// <param name="holeFilterExpression"></param>
		public Expressions( string holeFilterExpression ) 
		{
			SplitFilter( holeFilterExpression );
		}
	
		/// <summary>
		/// Default constructor
		/// </summary>
		public Expressions() 
		{
		}

		/// <summary>
		/// Breaks the string expression into epression objects
		/// </summary>
		/// <param name="HoleFilterExpression"></param>
		public void SplitFilter( string HoleFilterExpression )
		{
			// Start marks where the next piece begins and is carried into the OR pass, which
			// goes on from there: an OR before the last AND stays inside that AND piece. Keywords
			// match in any case and need a space on each side.
			int Start = 0;
			int i = 5;
			while( i <= HoleFilterExpression.Length )
			{			
				string ExpressionChecker = HoleFilterExpression.Substring(i-5,5).ToUpper();
				if (ExpressionChecker == " AND ")
				{
					// The window ends at i, so the piece stops before the keyword. For "a=1 and
					// b=2", the match at i=8 adds "a=1" and Start becomes 8.
					this.Add(new Expression(HoleFilterExpression.Substring(Start,i-Start-5)));
					Start = i;
				}
				i ++;
			}

			i = Start + 4;
			while( i <= HoleFilterExpression.Length )
			{			
				string ExpressionChecker = HoleFilterExpression.Substring(i-4,4).ToUpper();
				if (ExpressionChecker == " OR ")
				{
					this.Add(new Expression(HoleFilterExpression.Substring(Start,i-Start-4)));
					Start = i;
				}
				i ++;
			}

			// The remainder is always added last, so an empty filter yields one empty expression.
			this.Add(new Expression(HoleFilterExpression.Substring(Start)));
		}

	
		/// <summary>
		/// Indexer for expression collection
		/// </summary>
		public Expression Item( int Index )
		{
			return( ( Expression ) List[Index] );
		}
	
		/// <summary>
		/// Adds expression into the expression collection
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add( Expression value )
		{
			// Returns the position the expression was stored at.
			return( List.Add( value ) );
		}
	
		/// <summary>
		/// Removes an expression from the expression collection
		/// </summary>
		/// <param name="value"></param>
		public void Remove( Expression value )
		{
			List.Remove( value );
		}
	}
}
