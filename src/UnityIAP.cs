using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Listener passed to UnityPurchasing.Initialize. Unity IAP calls OnInitialized or
/// OnInitializeFailed once initialization ends, and ProcessPurchase or OnPurchaseFailed for each
/// purchase.
/// </summary>
public class UnityIAP : MonoBehaviour, IStoreListener
{
	static UnityIAP instance;
	/// <summary>
	/// Lazy accessor. It reuses a UnityIAP already in the scene, and only an instance created here
	/// starts purchasing setup; a component found in the scene must call Init_Purchasing itself.
	/// </summary>
	public static UnityIAP Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<UnityIAP>();
				if (instance == null)
				{
					var go = new GameObject("UnityIAP");
					instance = go.AddComponent<UnityIAP>();
					instance.Init_Purchasing();
				}
			}
			return instance;
		}
	}


	IStoreController storeController;    //유니티 IAP 구매를 담당 (다른 메인 interface는)
	IExtensionProvider extensionProvider;

	/// <summary>
	/// Twelve entries, all for product "month1". They alternate between two argument sets, and the
	/// second argument runs in sequence from 60002220 to 60002231.
	/// </summary>
	public MonthEvent[] monthEvents = new MonthEvent[] {new MonthEvent("month1", 60002220, 100, 50000, 10800005, 1),
																	new MonthEvent("month1", 60002221, 150, 30000, 10800004, 2),

																	new MonthEvent("month1", 60002222, 100, 50000, 10800005, 1),
																	new MonthEvent("month1", 60002223, 150, 30000, 10800004, 2),

																	new MonthEvent("month1", 60002224, 100, 50000, 10800005, 1),
																	new MonthEvent("month1", 60002225, 150, 30000, 10800004, 2),

																	new MonthEvent("month1", 60002226, 100, 50000, 10800005, 1),
																	new MonthEvent("month1", 60002227, 150, 30000, 10800004, 2),

																	new MonthEvent("month1", 60002228, 100, 50000, 10800005, 1),
																	new MonthEvent("month1", 60002229, 150, 30000, 10800004, 2),

																	new MonthEvent("month1", 60002230, 100, 50000, 10800005, 1),
																													new MonthEvent("month1", 60002231, 150, 30000, 10800004, 2)
																												 };

	public void Init_Purchasing()
	{
		// This guard holds only after OnInitialized has stored both objects. A second call while
		// initialization is still pending builds and initializes again.
		if (Check_Initialized() == true)    //초기화 됐으면 넘어감 (초기화를 처음한번만 해야됨)
		{
			return;
		}

		var module = StandardPurchasingModule.Instance();    //유니티에서 지원해주는 IStore에 설정하는방법을 불러옴
		var builder = ConfigurationBuilder.Instance(module);     // 해당 모듈을 응용하여 builder에 담는다

		Init_Product(builder);    // 초기화
	}


	void Init_Product(ConfigurationBuilder builder)   //각 스토어에 등록이 되어서 그 스토어마다 제품 구매에 대한 정진들을 설정해줘야됨 (구매할 item 이름 설정)
	{
		// Each product id equals its Google Play id. This id string is what ProcessPurchase reads
		// back from definition.id.
		builder.AddProduct("gem40", ProductType.Consumable, new IDs()    // 여기 id값들을 각나라의 스토어에 들어가서 설정해된 이름을 적어줌
		{
			{ "gem40", GooglePlay.Name }//스토어에서 설정된 이름 // 이름은 닉네임이므로 수정해도됨
        });


		builder.AddProduct("gem120", ProductType.Consumable, new IDs()    // 여기 id값들을 각나라의 스토어에 들어가서 설정해된 이름을 적어줌
		{
			{ "gem120", GooglePlay.Name }//스토어에서 설정된 이름 // 이름은 닉네임이므로 수정해도됨
        });


		builder.AddProduct("gem280", ProductType.Consumable, new IDs()    // 여기 id값들을 각나라의 스토어에 들어가서 설정해된 이름을 적어줌
		{
			{ "gem280", GooglePlay.Name }//스토어에서 설정된 이름 // 이름은 닉네임이므로 수정해도됨
        });


		builder.AddProduct("gem640", ProductType.Consumable, new IDs()    // 여기 id값들을 각나라의 스토어에 들어가서 설정해된 이름을 적어줌
		{
			{ "gem640", GooglePlay.Name }//스토어에서 설정된 이름 // 이름은 닉네임이므로 수정해도됨
        });


		builder.AddProduct("gem1800", ProductType.Consumable, new IDs()    // 여기 id값들을 각나라의 스토어에 들어가서 설정해된 이름을 적어줌
		{
			{ "gem1800", GooglePlay.Name }//스토어에서 설정된 이름 // 이름은 닉네임이므로 수정해도됨
        });

		// month1 is registered as Consumable, so the store allows it to be bought again.
		builder.AddProduct("month1", ProductType.Consumable, new IDs()    // 여기 id값들을 각나라의 스토어에 들어가서 설정해된 이름을 적어줌
		{
			{ "month1", GooglePlay.Name }//스토어에서 설정된 이름 // 이름은 닉네임이므로 수정해도됨
        });


		// Initialization is asynchronous; the result arrives later through OnInitialized or
		// OnInitializeFailed.
		UnityPurchasing.Initialize(this, builder);//각각의 나라 스토어로 이동시킴    //-->고정값 (각각의 스토어를 넘기므로 console로그가 안찍힐수 있음) --> 수정을 원하면 원본파일 수정해야한다  why? RealIAP의 implment하고 있기때문에 interface를 교체해야함
	}


	//------------------------------------------~여기까지 초기화 과정--------------------------------------------------------//
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)     //초기화가 성공했을때 자동호출 될 함수
	{
		storeController = controller;
		extensionProvider = extensions;
	}


	//============================================================================================================//
	public void OnInitializeFailed(InitializationFailureReason error)    //초기화 내부는 자동 호출
	{
		// The controller stays null here, so Check_Initialized keeps returning false.
		gameObject.SetActive(false);
	}

	//============================= 결제된 아이템 정보 산출 ============================//
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)//구글에서 승인이 떨어지면 자동 호출
	{
		var productID = args.purchasedProduct.definition.id;


       
		// Complete tells Unity IAP the transaction is finished, so it is not delivered to
		// ProcessPurchase again.
		return PurchaseProcessingResult.Complete;
	}




	public void OnPurchaseFailed(Product i, PurchaseFailureReason p)     //OnPurchase내부는 자동호출
	{
		
	}

	//============================= 초기화 체크 함수 ============================//
	bool Check_Initialized()
	{
		if (storeController != null && extensionProvider != null)//초기화가 되어있는지 확인
		{
			return true;
		}

		return false;
	}

}
