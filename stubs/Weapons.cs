// Stand-in for the first-person weapons package's WeaponBehavior and PlayerWeapons, not the
// package itself: a weapon is its ammo, and the player draws one of its weapon children.
using System.Linq;
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
	public bool haveWeapon;
	public int bulletsLeft;
}

public class PlayerWeapons : MonoBehaviour
{
	// 1 is the first WeaponBehavior child.
	public int firstWeapon = 1;

	void Start ()
	{
		var weapons = transform.children.Where (c => c.GetComponent<WeaponBehavior> () != null).ToList ();
		for (int i = 0; i < weapons.Count; i++)
			weapons[i].gameObject.SetActive (i == firstWeapon - 1);
	}
}
