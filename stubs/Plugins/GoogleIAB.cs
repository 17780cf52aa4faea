// Stands in for the Google in-app billing plugin (GoogleIAB, GoogleIABItem, GoogleIABListener): no store here, nothing is ever paid.
using System;
using System.Collections.Generic;

public class GoogleIAB
{
	// Prices and currencies by sku; only a test fills it.
	public static Dictionary<string, GoogleIABItem> items = new Dictionary<string, GoogleIABItem> ();

	static GoogleIAB instance = new GoogleIAB ();

	public static GoogleIAB Instance () {
		return instance;
	}

	public void Purchase (string sku) {
		Console.WriteLine ("[billing] purchase " + sku + ": not paid");
	}

	public void Consume (string sku) {
		Console.WriteLine ("[billing] consume " + sku + ": not owned");
	}

	public GoogleIABItem GetItemInfo (string sku) {
		GoogleIABItem item;
		if (items.TryGetValue (sku, out item)) {
			return item;
		}
		return new GoogleIABItem ();
	}

	public float GetItemPrice (string sku) {
		return GetItemInfo (sku).price;
	}
}

public class GoogleIABItem
{
	public string currency = "";
	public float price;
}

public class GoogleIABListener
{
	// No store answers here, so this stays false unless a test sets it.
	public static bool isOnItemDataReady;
}
