// Draws the weight widget's bar chart: each terminal's name and max main weight.
document.querySelectorAll('.gantry-weight').forEach(chart => echarts.init(chart).setOption({
    tooltip: {},
    xAxis: { data: JSON.parse(chart.dataset.names) },
    yAxis: {},
    series: [{ type: 'bar', data: JSON.parse(chart.dataset.weights) }]
}));
