using System;
using System.Collections.Generic;
using System.Web;

namespace TelerikMVC3Test.Models {
    public class FunctionRightModel {
        public Guid Id { get; set; }
        public string DisplayName { get; set; }
        public string Info { get; set; }


	/// <summary>
	/// Builds a new list of four fixed entries on each call. Each entry gets a fresh Guid.NewGuid()
	/// value, so the same row's Id differs between calls and cannot identify it across requests.
	/// </summary>
	public static List<FunctionRightModel> GetData(){
		return new List<FunctionRightModel>() { 
			new FunctionRightModel(){ Id = Guid.NewGuid(), DisplayName="Some Name", Info="Foo"},
			new FunctionRightModel(){ Id = Guid.NewGuid(), DisplayName="another Name", Info="Bar"},
			new FunctionRightModel(){ Id = Guid.NewGuid(), DisplayName="thrid name", Info=" 3424"},
			new FunctionRightModel(){ Id = Guid.NewGuid(), DisplayName="Fourth name", Info="67"}
		};
	}

    }
}
