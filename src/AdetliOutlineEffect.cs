using UnityEngine;
using cakeslice;

/// <summary>
/// Counts found objects; when the count reaches GerekliAdet its outlines turn on.
/// </summary>
public class AdetliOutlineEffect : MonoBehaviour {
	public int GerekliAdet;
	public int BulunanAdet;
	public Outline[] Outlinelar;

	public void AdetArttir()
	{
		BulunanAdet++;
		if (BulunanAdet == GerekliAdet) {
			for (int i = 0; i < Outlinelar.Length; i++) {
				Outlinelar [i].enabled = true;
			}
		}
	}
}
