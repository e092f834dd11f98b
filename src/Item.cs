/*
 * Defines an item the player can buy or consume: its effects on the shared GameMain stats, price,
 * remaining uses, sold-out flag and release day. Use applies those effects through GameMain's
 * helpers and reports whether the item is used up, while GetRandomFood picks a meal from an
 * inventory list.
 */
using System;
using System.Collections.Generic;

public class Item {
	public string name;
	public string description;
	public int price;

	public ItemType type;

	public int healthEffect;
	public int depressionEffect;
	public int courageEffect;
	public int hopeEffect;

	public int usesLeft;

	public bool soldOut;

	public int releaseDate;

	public Item(string name, string description, ItemType type, int health, int depression, int courage, int hope, int price) {
		this.name = name;
		this.description = description;
		this.price = price;
		this.type = type;

		healthEffect = health;
		depressionEffect = depression;
		courageEffect = courage;
		hopeEffect = hope;

		soldOut = false;
		usesLeft = 1;
		releaseDate = 0;
	}

	public Item(string name, string description, ItemType type, int health, int depression, int courage, int hope, int price, int uses) {
		this.name = name;
		this.description = description;
		this.price = price;
		this.type = type;
		
		healthEffect = health;
		depressionEffect = depression;
		courageEffect = courage;
		hopeEffect = hope;
		
		soldOut = false;
		usesLeft = uses;
		releaseDate = 0;
	}

	/// <summary>
	/// The full constructor; the shorter ones set one use and release day 0.
	/// </summary>
	public Item(string name, string description, ItemType type, int health, int depression, int courage, int hope, int price, int uses, int releaseDate) {
		this.name = name;
		this.description = description;
		this.price = price;
		this.type = type;

		healthEffect = health;
		depressionEffect = depression;
		courageEffect = courage;
		hopeEffect = hope;

		soldOut = false;
		usesLeft = uses;
		this.releaseDate = releaseDate;
	}

	// Copy constructor
	public Item(Item it) {
		// Copies every field except soldOut, which starts false, so a copy of a sold-out entry can
		// be sold again.
		name = it.name;
		description = it.description;
		price = it.price;
		type = it.type;

		healthEffect = it.healthEffect;
		depressionEffect = it.depressionEffect;
		courageEffect = it.courageEffect;
		hopeEffect = it.hopeEffect;

		soldOut = false;
		usesLeft = it.usesLeft;
		releaseDate = it.releaseDate;
	}

	public static Item GetRandomFood(List<Item> items) {
		List<Item> food = new List<Item>();
		foreach(Item item in items) {
			if (item.type == ItemType.Food) food.Add(item);
		}
		// Returns null when the list holds no food.
		if (food.Count == 0) return null;
		Random rand = new Random();
		int index = rand.Next(food.Count);
		return food[index];
	}

	// Applies the item's effects; returns true when the item is used up
	public bool Use() {
		// Counted down before the effects, so an item built with one use is reported used up on
		// its first call.
		usesLeft--;
		GameMain.gui.ItemFeedback(this);
		GameMain.ChangeHealth(healthEffect);
		// A positive effect is added without clamp, while a negative one goes through
		// LoseDepression, which floors depression at 0.
		if (depressionEffect != 0) {
			if(depressionEffect > 0) {
				GameMain.depression += depressionEffect;
				GameMain.gui.DepressionFeedback(depressionEffect);
			} else {
				GameMain.LoseDepression(-depressionEffect);
			}
		}
		GameMain.ChangeCourage(courageEffect);
		GameMain.ChangeHope(hopeEffect);
		if (usesLeft > 0) return false; else return true;
	}

	public bool Released() {
		// An item counts as released from its release day on, including that day.
		if (GameMain.day < releaseDate) return false; else return true;
	}

	public enum ItemType {Food, Anime, Manga, Game};
}
