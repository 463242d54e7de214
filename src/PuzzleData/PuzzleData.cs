/*
 * Declares two four-member enums, Rotacija and Strana, for puzzle data.
 */
using UnityEngine;
namespace PuzzleData
{
	public enum Rotacija
	{
		r0,
		r90,
		r180,
		r270
	}
	
	public enum Strana
	{
		ispupcenje,
		udubljenje,
		ravno,
		Nista
	}
	
}
