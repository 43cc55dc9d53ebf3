/*
 * Grants Android in-app purchase rewards by writing flags to PlayerPrefs. Start stores the
 * instance in a static field, initializes Google billing, subscribes handlers to GoogleIABManager
 * events, then queries inventory for four product ids. A new purchase and each owned purchase
 * returned by an inventory query go through the same product-id-to-PlayerPrefs mapping, so items
 * bought earlier are granted again on launch. A failed purchase starts a fresh inventory query.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using Prime31;


public class AndroidInApps : MonoBehaviour
{
			/// <summary>
			/// Set in Start to the latest instance, giving other scripts a static handle.
			/// </summary>
			public static AndroidInApps obj;

			void Start ()
			{ obj = this;
					checkLocks ();

					// this is a public key that lets our game verify the purchase was from Google
					string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

					// initialize with our public key
					GoogleIAB.init (key);
					// Handlers are attached before queryInventory runs, so the query's result
					// events have listeners when they fire.
					GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
					GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
					GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
					GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

					string[] skus = new string[] {
					"com.svg.armybus.noads",
					"com.svg.armybus.unlockbus",
					"com.svg.armybus.unlocklevels",
					"com.svg.armybus.unlockall"
			};
			GoogleIAB.queryInventory (skus);
			checkLocks ();
			}

			void purchaseSucceededEvent (GooglePurchase purchase)
			{
					// Each product id is checked separately; unlockall repeats the bus and level
					// writes of the two unlock products but does not set NoAdsDone.
					if (purchase.productId == "com.svg.armybus.noads") {
							PlayerPrefs.SetInt ("NoAdsDone", 1);
					}
					if (purchase.productId == "com.svg.armybus.unlockbus") {
							PlayerPrefs.SetString ("Bus3unlocked", "true");
							PlayerPrefs.SetString ("Bus4unlocked", "true");
							PlayerPrefs.SetString ("Bus5unlocked", "true");
					}

					if (purchase.productId == "com.svg.armybus.unlocklevels") {
							// Overwrites the stored count with 50 rather than adding to it.
							PlayerPrefs.SetInt ("TotalUnlockedLevels", 50);
					}
					if (purchase.productId == "com.svg.armybus.unlockall") {
							PlayerPrefs.SetString ("Bus3unlocked", "true");
							PlayerPrefs.SetString ("Bus4unlocked", "true");
							PlayerPrefs.SetString ("Bus5unlocked", "true");
							PlayerPrefs.SetInt ("TotalUnlockedLevels", 50);
					}
			}

			void purchaseFailedEvent (string error, int errorcode)
			{ 
			// Re-querying lets items the player already owns be reapplied through
			// queryInventorySucceededEvent.
			string[] skus = new string[] {
					"com.svg.armybus.noads",
					"com.svg.armybus.unlockbus",
					"com.svg.armybus.unlocklevels",
					"com.svg.armybus.unlockall"
			};
			GoogleIAB.queryInventory (skus);
			
					}

			void queryInventoryFailedEvent (string error)
			{
				
					
			}

			void queryInventorySucceededEvent (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
        {
            Debug.Log (string.Format ("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
            Prime31.Utils.logObject (purchases);
            Prime31.Utils.logObject (skus);


					// The writes only store fixed values, so repeated queries or duplicate
					// purchases leave the same result.
					foreach (var currentPurchase in purchases)
					{
					if (currentPurchase.productId == "com.svg.armybus.noads") {
							PlayerPrefs.SetInt ("NoAdsDone", 1);
					}
					if (currentPurchase.productId == "com.svg.armybus.unlockbus") {
							PlayerPrefs.SetString ("Bus3unlocked", "true");
							PlayerPrefs.SetString ("Bus4unlocked", "true");
							PlayerPrefs.SetString ("Bus5unlocked", "true");
					}

					if (currentPurchase.productId == "com.svg.armybus.unlocklevels") {
							PlayerPrefs.SetInt ("TotalUnlockedLevels", 50);
					}
					if (currentPurchase.productId == "com.svg.armybus.unlockall") {
							PlayerPrefs.SetString ("Bus3unlocked", "true");
							PlayerPrefs.SetString ("Bus4unlocked", "true");
							PlayerPrefs.SetString ("Bus5unlocked", "true");
							PlayerPrefs.SetInt ("TotalUnlockedLevels", 50);
					}

					}
				}

				//Locks
				void checkLocks ()
				{

				}
		}
