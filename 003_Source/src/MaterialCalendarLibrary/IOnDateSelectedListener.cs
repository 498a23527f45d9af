using Android.Runtime;

namespace MaterialCalendarLibrary
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/interface[@name='OnDateSelectedListener']"
	[Register ("com/prolificinteractive/materialcalendarview/OnDateSelectedListener", "", "MaterialCalendarLibrary.IOnDateSelectedListenerInvoker")]
	public interface IOnDateSelectedListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/interface[@name='OnDateSelectedListener']/method[@name='onDateSelected' and count(parameter)=3 and parameter[1][@type='com.prolificinteractive.materialcalendarview.MaterialCalendarView'] and parameter[2][@type='com.prolificinteractive.materialcalendarview.CalendarDay'] and parameter[3][@type='boolean']]"
		[Register ("onDateSelected", "(Lcom/prolificinteractive/materialcalendarview/MaterialCalendarView;Lcom/prolificinteractive/materialcalendarview/CalendarDay;Z)V", "GetOnDateSelected_Lcom_prolificinteractive_materialcalendarview_MaterialCalendarView_Lcom_prolificinteractive_materialcalendarview_CalendarDay_ZHandler:MaterialCalendarLibrary.IOnDateSelectedListenerInvoker, CalendaryViewMaterialBindingXamarin")]
		void OnDateSelected (MaterialCalendarView p0, CalendarDay p1, bool p2);
		
	}
}
