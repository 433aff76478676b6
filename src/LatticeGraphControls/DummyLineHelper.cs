namespace LatticeGraphControls
{
	/// <summary>
	/// One link in a doubly linked chain of helpers, each holding an M_vertex.
	/// </summary>
	internal class DummyLineHelper
	{
		public DummyLineHelper(M_vertex vertex)
		{
			dummyPoint = vertex;
		}

		// informace o vrcholu
		private M_vertex dummyPoint;
		// soused nalevo a doprava
		private DummyLineHelper leftNeighbour;
		private DummyLineHelper rightNeighbour;

		/// <summary>
		/// Zmena orientace cary
		/// </summary>
		public void ChangeDirection()
		{
			// vymena
			DummyLineHelper tmp = leftNeighbour;
			leftNeighbour = rightNeighbour;
			rightNeighbour = tmp;

			// pokud nejaky soused je, pak rekurzivni volani
			if (leftNeighbour != null)
			{
				// After the swap the old right neighbour is now on the left, so the recursion
				// walks to the end of the chain and reverses every link from here on. The chain
				// must not form a cycle, or this never returns.
				leftNeighbour.ChangeDirection();
			}
		}

		public M_vertex DummyPoint
		{
			get
			{
				return dummyPoint;
			}
			set
			{
				dummyPoint = value;
			}
		}

		internal DummyLineHelper LeftNeighbour
		{
			get
			{
				return leftNeighbour;
			}
			set
			{
				leftNeighbour = value;
			}
		}

		internal DummyLineHelper RightNeighbour
		{
			get
			{
				return rightNeighbour;
			}
			set
			{
				rightNeighbour = value;
			}
		}
	}
}
